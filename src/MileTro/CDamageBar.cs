/*
 * Keeps a running damage total and shows it in a child Text control after every change.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class CDamageBar
        : CObject
    {
        public CDamageBar()
        {
        }

        // 元素控件
        Text damageTxt;

        // 总伤害
        long totalDamage;

        private void Awake()
        {
            var pair = this.GetComponent<UICtrlPair>();

            // Awake must run before AddDamage or ResetDamage, or damageTxt is still null.
            damageTxt = pair.GetCtrlComponent<Text>("Text");
        }

        /// <summary>
        /// 增加伤害值
        /// </summary>
        /// <param name="damage">Damage.</param>
        public void AddDamage(long damage)
        {
            // Adds to the total, so adding 120 then 30 shows "150".
            totalDamage += damage;
            damageTxt.text = totalDamage.ToString();
        }

        /// <summary>
        /// 重置伤害值
        /// </summary>
        public void ResetDamage()
        {
            totalDamage = 0L;
            damageTxt.text = totalDamage.ToString();
        }
    }
}
