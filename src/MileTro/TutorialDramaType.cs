namespace MileTro
{
    /// <summary>
    /// The kind of one tutorial step, as the "type" string of a drama in Tutorial_json names it;
    /// TutorialPlayer makes the matching Tutorial*Node for it.
    /// </summary>
    public enum TutorialDramaType
    {
        Talk,
        ClickUI,
        ClickMapFlag,
        Point,
        HandleMove,
        CombineDesc,
        WaitTime,
        WaitDlg,
        WaitCtrl,
        SetTop,
        CloseDlg,
        Hide,
        Area,
        SetUIPos,
        Scroll,
    }
}
