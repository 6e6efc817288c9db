namespace MileTro
{
    /// <summary>
    /// Request ids of the game server named by the code (most callers write the number).
    /// </summary>
    public class NetMessageID
    {
        public const ushort C2GS_DrawCard = 4001;
        public const ushort C2GS_UseExchangeCode = 4004;
        public const ushort C2GS_UnlockCardSlot = 4006;
        public const ushort C2GS_GMCommand = 4099;
    }
}
