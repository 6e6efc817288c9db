namespace MileTro
{
    /// <summary>
    /// Config row (Pool_json, keyed by pool name): the resource keys a pool loads and clones.
    /// </summary>
    public class PoolInfo
    {
        public string[] set;
    }
}
