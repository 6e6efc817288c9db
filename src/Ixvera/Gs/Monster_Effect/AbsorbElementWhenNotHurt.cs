namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 未受到伤害时吸收方块
    /// Like AbsorbElementWhenHurt, but it absorbs only when the monster was not hurt since its
    /// last round.
    /// </summary>
    public class AbsorbElementWhenNotHurt : AbsorbElementWhenHurt
    {
        public AbsorbElementWhenNotHurt() : base()
        {
        }

        protected override bool CanAbsorb()
        {
            return !hurt;
        }
    }
}
