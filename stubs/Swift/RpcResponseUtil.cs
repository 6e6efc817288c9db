// Stand-in for the Swift framework (Swift.Server.RpcResponseUtil): reading and building RPC replies ({errType, errDesc}).
using Swift.Lib;

namespace Swift.Server
{
    /// <summary>
    /// A reply succeeds when its errType is 0 or absent; errDesc carries the reason (a language
    /// key, optionally "key$arg1$arg2").
    /// </summary>
    public static class RpcResponseUtil
    {
        /// <summary>The reason given when a config entry is missing.</summary>
        public static readonly string NoConfig = "NoConfig";

        public static bool IsSuccess(Dbase response)
        {
            return response != null && response.QueryInt("errType") == 0;
        }

        /// <summary>Like IsSuccess: a reply exists and its errType is 0 or absent.</summary>
        public static bool IsSuccessAll(Dbase response)
        {
            return IsSuccess(response);
        }

        /// <summary>The reply's errDesc, or "" when there is none.</summary>
        public static string Desc(Dbase response)
        {
            if (response == null)
                return string.Empty;
            return response.QueryString("errDesc", string.Empty);
        }

        /// <summary>A failed reply: {errType: 1, errDesc: desc}.</summary>
        public static Dbase CommonError(string desc)
        {
            Dbase error = new Dbase();
            error.Add("errType", 1);
            error.Add("errDesc", desc);
            return error;
        }
    }
}
