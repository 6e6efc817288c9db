namespace MileTro
{
    /// <summary>
    /// The states of a resource loader, numbered as IResourceLoader's own: waiting, loading, done,
    /// and failed, after which the loader holds nothing to release.
    /// </summary>
    public static class LoadState
    {
        public const int Wait = 0;
        public const int Loading = 1;
        public const int Complete = 3;
        public const int Faild = 5;
    }
}
