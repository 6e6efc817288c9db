/// <summary>
/// Results of AutoUpdateUtil.CompareVersiong(installed version, patched version) after which the
/// local patch no longer fits the installed package.
/// </summary>
public enum EnumVersionCompareResult
{
    /// <summary>Same release date, another patch tag: a different build was installed.</summary>
    NewMajor = -2,
    /// <summary>The installed package is newer than the local patch.</summary>
    LocalMinor = 1,
}
