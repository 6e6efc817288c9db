namespace Ixvera.Gs
{
    /// <summary>
    /// Life cycle of a combat: built by Init, running after Start, End once won or lost.
    /// </summary>
    public enum CombatState
    {
        None = 0,
        Init = 1,
        Running = 2,
        End = 3,
    }
}
