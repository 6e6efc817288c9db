/*
 * When attached, passes its own key, value and op arguments to the parent's SetArgs; with no
 * parent it does nothing.
 */
namespace Ixvera.Gs
{
    /// <summary>
    /// 设置父对象的参数
    /// </summary>
    public class SetArgs : CardEffect
    {
        protected override void OnAddToParent()
        {
            if (parent != null)
            {
                var key = GetArg<string[]>("key");
                var value = GetArg<object>("value");
                var op = GetArg<string[]>("op");
                parent.SetArgs(key, value, op);
            }
        }
    }
}
