namespace Ixvera.Gs
{
    /// <summary>
    /// What happens when a sliding piece is pushed onto another: the values held by
    /// Combat.combineMatrix[moving type, target type].
    /// None: the pieces never join. Normal: two equal pieces merge one level up.
    /// Weapon: a sword and a fire or ice element fuse into an element sword.
    /// Attack: a hero strikes the monster with the weapon it meets; both leave the board.
    /// Always: the moving piece strikes, with the piece it hits as the weapon, whatever either is.
    /// Freeze: the moving piece is stopped and the target keeps its state.
    /// </summary>
    public enum HitType
    {
        None = 0,
        Normal = 1,
        Weapon = 2,
        Attack = 3,
        Always = 4,
        Freeze = 5,
    }
}
