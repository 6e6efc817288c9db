namespace MileTro
{
    public enum SoundType
    {
        Music,
        Audio,
    }

    /// <summary>
    /// CSV row (Sound_csv, keyed by the sound's resource key in the first column): whether the
    /// sound is background music or an audio clip preloaded at start-up.
    /// </summary>
    public class SoundInfo
    {
        public SoundType type { get; set; }
    }
}
