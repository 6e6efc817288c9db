using XLua;

namespace MileTro
{
    /// <summary>
    /// Owns the game's Lua state. Init (from InitStage) creates the LuaEnv once and lets `require`
    /// find scripts through the game's resources: module a.b is the file Lua/a/b.lua read with
    /// ResourceMgr.ReadBytes (the local patch folder first, then the package). A patch that brings
    /// Lua/main.lua has it run at Init; that is where hotfixes are set, e.g.
    /// xlua.hotfix(CS.MileTro.DlgUtil, 'GetCashName', function(costType) return '...' end).
    /// The package itself ships no script.
    /// </summary>
    public class ScriptMgr
    {
        public static ScriptMgr Instance = new ScriptMgr();

        public const string ScriptRoot = "Lua/";
        public const string MainScript = "main";

        public LuaEnv LuaEnv { get; private set; }

        public void Init()
        {
            if (LuaEnv != null)
                return;

            LuaEnv = new LuaEnv();
            LuaEnv.AddLoader(LoadScript);

            if (ResourceMgr.Instance.Exist(ScriptPath(MainScript)))
                LuaEnv.DoString("require '" + MainScript + "'", "ScriptMgr");
        }

        static string ScriptPath(string module)
        {
            return ScriptRoot + module.Replace('.', '/') + ".lua";
        }

        byte[] LoadScript(ref string filepath)
        {
            string path = ScriptPath(filepath);
            byte[] bytes = ResourceMgr.Instance.ReadBytes(path);
            if (bytes != null)
                filepath = path;
            return bytes;
        }
    }
}
