// Stand-in for the Unity engine (UnityEngine.Light): a light component; named by the Lua binding only, lights nothing.
namespace UnityEngine {
    public class Light : Behaviour {
    }
}
