using System.Collections.Generic;
using Swift;
using Swift.Lib;

namespace MileTro
{
    /// <summary>
    /// Routes the messages the server pushes, by message id, to the executors registered for
    /// that id, then tells the hooks of that id that it was handled.
    /// </summary>
    public class MessageDispatcher
    {
        public delegate void MessageExecutor(ushort msgId, Dbase args);
        public delegate void MessageHook(ushort msgId);

        public static Dictionary<ushort, MessageExecutor> executors = new Dictionary<ushort, MessageExecutor>();
        public static Dictionary<ushort, List<MessageHook>> hooks = new Dictionary<ushort, List<MessageHook>>();

        /// <summary>
        /// Several executors may share an id; each push reaches all of them in the order added.
        /// </summary>
        public static void RegisterCallback(ushort messageType, MessageExecutor callback)
        {
            MessageExecutor current;
            executors.TryGetValue(messageType, out current);
            executors[messageType] = current + callback;
        }

        /// <summary>
        /// Removes an executor added before; a new delegate on the same object and method counts
        /// as the same one.
        /// </summary>
        public static void UnregisterCallback(ushort messageType, MessageExecutor callback)
        {
            MessageExecutor current;
            if (!executors.TryGetValue(messageType, out current))
            {
                return;
            }
            current -= callback;
            if (null == current)
            {
                executors.Remove(messageType);
            }
            else
            {
                executors[messageType] = current;
            }
        }

        public static void RegisterHook(ushort messageType, MessageHook callback)
        {
            List<MessageHook> list;
            if (!hooks.TryGetValue(messageType, out list))
            {
                list = new List<MessageHook>();
                hooks.Add(messageType, list);
            }
            list.Add(callback);
        }

        public static void UnregisterHook(ushort messageType, MessageHook callback)
        {
            List<MessageHook> list;
            if (!hooks.TryGetValue(messageType, out list))
            {
                return;
            }
            list.Remove(callback);
            if (list.Count == 0)
            {
                hooks.Remove(messageType);
            }
        }

        /// <summary>
        /// Handles one pushed message: its executors first, then its hooks. A message nobody
        /// registered for is logged and dropped.
        /// </summary>
        public static void ProcessCommand(ushort messageType, Dbase container)
        {
            MessageExecutor executor;
            if (executors.TryGetValue(messageType, out executor) && null != executor)
            {
                executor(messageType, container);
            }
            else
            {
                LogManager.Instance.Warning("no executor for message {0}", messageType);
            }
            CallHook(messageType);
        }

        /// <summary>
        /// Runs the hooks of the id; a hook may unregister itself while they run.
        /// </summary>
        public static void CallHook(ushort messageType)
        {
            List<MessageHook> list;
            if (!hooks.TryGetValue(messageType, out list))
            {
                return;
            }
            MessageHook[] copy = list.ToArray();
            for (int i = 0; i < copy.Length; i++)
            {
                copy[i](messageType);
            }
        }
    }
}
