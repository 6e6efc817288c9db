namespace Ixvera.Gs
{
    /// <summary>
    /// Purchases in the shop: args[0], when given, is how many items were bought, else one.
    /// </summary>
    public class DTShopBuy : TaskProcessor
    {
        public override string TriggerType
        {
            get { return TaskTriggerType.ShopBuy; }
        }

        protected override int Count(int count, object[] args)
        {
            int num = args != null && args.Length > 0 && args[0] is int ? (int)args[0] : 1;
            return count + num;
        }
    }
}
