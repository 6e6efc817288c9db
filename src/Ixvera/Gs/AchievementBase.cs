namespace Ixvera.Gs
{
    /// <summary>
    /// One star task of a stage. Init gets the task's id within the stage and the arguments of its
    /// StageAchievementInfo row; the combat then hands every event of the task's kind to Trigger,
    /// which sets IsFinish once the condition is met. BuildDesc gives the task's text.
    /// </summary>
    public abstract class AchievementBase
    {
        public virtual void Init(int id, string[] args)
        {
            Id = id;
            IsFinish = false;
        }

        public abstract void Trigger(params object[] args);

        public abstract string BuildDesc();

        public int Id { get; private set; }

        public bool IsFinish { get; set; }
    }
}
