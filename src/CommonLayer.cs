using Swift;

/// <summary>
/// What the shared rules need from the program they run in: reading a data file and the
/// server's clock.
/// </summary>
public static class CommonLayer
{
    /// <summary>
    /// Server time minus local time in milliseconds, taken when the server last reported its time;
    /// 0 until then, so the server time is the local time.
    /// </summary>
    private static long serverTimeOffset = 0L;

    /// <summary>
    /// The file's bytes from the local patch folder or else the package; null when neither has it.
    /// </summary>
    public static byte[] ReadBytes(string path)
    {
        return MileTro.ResourceMgr.Instance.ReadBytes(path);
    }

    /// <summary>
    /// serverTime is the server's clock in milliseconds at the moment of the reply. The time zone
    /// is not needed here: server times are compared as absolute milliseconds.
    /// </summary>
    public static void SetServerTimeInfo(long serverTime, long timeZone)
    {
        serverTimeOffset = serverTime - TimeUtil.GetTime();
    }

    /// <summary>
    /// The server's current time in milliseconds.
    /// </summary>
    public static long GetServerTime()
    {
        return TimeUtil.GetTime() + serverTimeOffset;
    }
}
