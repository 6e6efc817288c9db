/*
 * Three integer id constants, numbered 1 to 3, with no further logic.
 */
using UnityEngine;

public class ExtraResponseIds {
    public const int RefreshSimpleData = 1;
    public const int RefreshMultiData = 2;
    public const int GiveBonus = 3;
}
