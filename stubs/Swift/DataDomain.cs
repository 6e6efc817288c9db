// Stand-in for the Swift framework's data objects (Swift.IDataDomain, Swift.Entity, Swift.Lib.IDirtyObject): the types game data classes build on, and the registry of sync routines.
using System.Collections.Generic;
using Swift.Lib;

namespace Swift
{
    /// <summary>The owner of a set of entities (the game's data containers take one).</summary>
    public interface IDataDomain
    {
    }

    /// <summary>The base of a game data object held in a container.</summary>
    public class Entity : IDirtyObject
    {
    }
}

namespace Swift.Lib
{
    /// <summary>
    /// A data object whose changed fields are synced from the server. Views register a routine
    /// under (object class id, owner key) and unregister it when they go away; the game calls
    /// NotifySyncRoutines when an object of that class has changed.
    /// </summary>
    public class IDirtyObject
    {
        /// <summary>Called with the changed object, its data and the fields that changed.</summary>
        public delegate void SyncRoutine(IDirtyObject source, Dbase data, Dbase dirtyFields);

        static readonly Dictionary<int, Dictionary<string, SyncRoutine>> routines = new Dictionary<int, Dictionary<string, SyncRoutine>>();

        /// <summary>Registers routine for the class id under key, replacing one already there.</summary>
        public static void RegisterSyncRoutine(int classType, string key, SyncRoutine routine)
        {
            Dictionary<string, SyncRoutine> byKey;
            if (!routines.TryGetValue(classType, out byKey))
            {
                byKey = new Dictionary<string, SyncRoutine>();
                routines[classType] = byKey;
            }
            byKey[key] = routine;
        }

        public static void UnregisterSyncRoutine(int classType, string key)
        {
            Dictionary<string, SyncRoutine> byKey;
            if (routines.TryGetValue(classType, out byKey))
                byKey.Remove(key);
        }

        /// <summary>Calls every routine registered for the class id, in registration order.</summary>
        public static void NotifySyncRoutines(int classType, IDirtyObject source, Dbase data, Dbase dirtyFields)
        {
            Dictionary<string, SyncRoutine> byKey;
            if (!routines.TryGetValue(classType, out byKey))
                return;
            foreach (SyncRoutine routine in new List<SyncRoutine>(byKey.Values))
                routine(source, data, dirtyFields);
        }
    }
}
