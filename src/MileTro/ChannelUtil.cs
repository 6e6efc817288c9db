namespace MileTro
{
    /// <summary>
    /// The channel's name and id as the login and payment requests send them.
    /// </summary>
    public static class ChannelUtil
    {
        public static string GetChannelName()
        {
            return Channel.Instance.Name;
        }

        public static int GetChannelId()
        {
            return Channel.Instance.Id;
        }
    }
}
