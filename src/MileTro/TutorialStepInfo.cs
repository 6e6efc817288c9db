/*
 * Config shape of one tutorial step: description plus drama entries.
 */
using Swift.Lib;

namespace MileTro
{
    public class TutorialStepInfo
    {
        public string desc;
        public Dbase[] set;
    }
}
