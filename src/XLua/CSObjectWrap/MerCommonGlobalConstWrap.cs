/*
 * Declares part of a partial class with only an empty, parameterless public constructor.
 */
using XLua;
namespace XLua.CSObjectWrap
{
    public partial class MerCommonGlobalConstWrap
    {
        public MerCommonGlobalConstWrap()
        {
        }
    }
}
