using System.Text;
using Swift;

/// <summary>
/// Design events for the game analytics (GameAnalytics-style "Design:..." ids with a value and
/// named parameters), sent by the shared rules when currency or cards are given. No analytics
/// service is linked in this build: the events go to the log.
/// </summary>
public class GA_GuildTask_Util
{
    /// <summary>
    /// One named parameter of an event.
    /// </summary>
    public class GA_EVENT_PARAM
    {
        public string key;
        public string value;

        public GA_EVENT_PARAM(string key, string value)
        {
            this.key = key;
            this.value = value;
        }
    }

    public static void OnGADesign(string eventId, string value, params GA_EVENT_PARAM[] args)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(eventId).Append(' ').Append(value);
        if (null != args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (null != args[i])
                {
                    sb.Append(' ').Append(args[i].key).Append('=').Append(args[i].value);
                }
            }
        }
        LogManager.Instance.Debug("GA {0}", sb.ToString());
    }
}
