namespace MileTro
{
    /// <summary>
    /// One step of a Sequence: updated once a frame until it reports Finish, run at once by
    /// QuikExecute when the player skips the show, and disposed when its sequence drops it.
    /// </summary>
    public interface IExecuteNode
    {
        bool Finish { get; set; }

        void UpdateNode();

        void QuikExecute();

        void Dispose();
    }
}
