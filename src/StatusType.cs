/// <summary>
/// Which tree of a Dbvt a leaf lives in: Dynamic leaves move and are refitted, Static ones stay.
/// </summary>
public enum StatusType
{
    Dynamic,
    Static,
}
