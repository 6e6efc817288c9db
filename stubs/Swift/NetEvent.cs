// Stand-in for the Swift framework (Swift.NetEvent): what a connection reports with a reply or other network event.
namespace Swift
{
    public class NetEvent
    {
        /// <summary>What happened; a reply has RpcConnection.kEventResponse.</summary>
        public int EventType;

        /// <summary>The request id a reply answers.</summary>
        public int RequestId;
    }
}
