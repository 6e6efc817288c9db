using System;

namespace MileTroUtils
{
    /// <summary>
    /// Wraps what went wrong in a download: state "web" for the request, "io" for writing the
    /// file; inner is the original exception and Message its message.
    /// </summary>
    public class ExceptionShell : Exception
    {
        public Exception inner;
        public string state;

        public ExceptionShell(string state, Exception inner)
            : base(inner.Message, inner)
        {
            this.state = state;
            this.inner = inner;
        }
    }
}
