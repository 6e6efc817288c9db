using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// The combat's event bus: effects register handlers on a CombatEventId and the combat
    /// triggers them. Handlers run in registration order; one registered or removed while an
    /// event runs takes part from the next trigger on. TriggerLater queues an event until
    /// Dispatch.
    /// </summary>
    public class CombatEventTrigger
    {
        public delegate void EventHandler(params object[] args);

        public class EventData
        {
            public EventData()
            {
            }

            public EventData(int eventId, object[] args)
            {
                EventId = eventId;
                Args = args;
            }

            public int EventId { get; private set; }

            public object[] Args { get; private set; }
        }

        public class EventEntry
        {
            public EventEntry(int eventId, EventHandler handler)
            {
                EventId = eventId;
                Handler = handler;
            }

            public int EventId { get; private set; }

            public EventHandler Handler { get; private set; }
        }

        private Dictionary<int, List<EventEntry>> entries = new Dictionary<int, List<EventEntry>>();
        private List<EventData> laterEvents = new List<EventData>();

        public CombatEventTrigger(Combat cob)
        {
            Cob = cob;
        }

        public Combat Cob { get; private set; }

        public EventEntry Register(int evtId, EventHandler evtHandler)
        {
            if (evtHandler == null)
            {
                return null;
            }
            List<EventEntry> list;
            if (!entries.TryGetValue(evtId, out list))
            {
                list = new List<EventEntry>();
                entries.Add(evtId, list);
            }
            var entry = new EventEntry(evtId, evtHandler);
            list.Add(entry);
            return entry;
        }

        public void UnRegister(EventEntry evtEntry)
        {
            if (evtEntry == null)
            {
                return;
            }
            List<EventEntry> list;
            if (entries.TryGetValue(evtEntry.EventId, out list))
            {
                list.Remove(evtEntry);
            }
        }

        public void Trigger(int evtId, params object[] args)
        {
            List<EventEntry> list;
            if (!entries.TryGetValue(evtId, out list) || list.Count == 0)
            {
                return;
            }
            // A copy, so that a handler may register or remove handlers of this event.
            var copy = list.ToArray();
            for (int i = 0; i < copy.Length; i++)
            {
                if (list.Contains(copy[i]))
                {
                    copy[i].Handler(args);
                }
            }
        }

        public void TriggerLater(int evtId, params object[] args)
        {
            laterEvents.Add(new EventData(evtId, args));
        }

        /// <summary>
        /// Runs the queued events in the order they were queued, including those queued by their
        /// own handlers.
        /// </summary>
        public void Dispatch()
        {
            while (laterEvents.Count > 0)
            {
                var data = laterEvents[0];
                laterEvents.RemoveAt(0);
                Trigger(data.EventId, data.Args);
            }
        }

        internal void Clear()
        {
            entries.Clear();
            laterEvents.Clear();
        }
    }
}
