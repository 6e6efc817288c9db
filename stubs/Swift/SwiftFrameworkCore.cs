// Stand-in for the Swift framework's core object type (SwiftFramework.Core.Object).
namespace SwiftFramework.Core
{
    public class Object
    {
    }
}
