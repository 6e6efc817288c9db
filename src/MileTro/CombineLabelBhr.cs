/*
 * Finds two named text controls once in Awake and lets callers set each string on its own. SetData
 * writes the main label and SetMaxLvData writes the "Max" label.
 */
using UnityEngine.UI;
namespace MileTro
{
    public class CombineLabelBhr : CObject
    {
        private Text labelTxt;

        private Text maxLabelTxt;

        private void Awake()
        {
            var uic = GetComponent<UICtrlPair>();
            labelTxt = uic.GetCtrlComponent<Text>("Label");

            maxLabelTxt = uic.GetCtrlComponent<Text>("Max");
        }

        public void SetData(string label)
        {
            labelTxt.text = label;
        }

        public void SetMaxLvData(string label)
        {
            maxLabelTxt.text = label;
        }
    }
}
