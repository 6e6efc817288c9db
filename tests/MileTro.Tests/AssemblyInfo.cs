using Xunit;

// The engine stand-in keeps one world per process (objects, time, paths): tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
