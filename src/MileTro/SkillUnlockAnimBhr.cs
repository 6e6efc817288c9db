/*
 * Drives a skill slot's unlock animation by setting the Animator's integer "State" parameter, and
 * swaps the slot icon from the public UI atlas. Awake caches the Animator; ResetState and SetState
 * do nothing if the object has none. OnUnlockCompleted forwards to whatever delegate callers have
 * assigned to onUnlockCompleted.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace MileTro
{

    public class SkillUnlockAnimBhr : MonoBehaviour
    {
        public const int AniState_Locked = 1;
        public const int AniState_Unlock = 2;
        public const int AniState_Unlocked = 3;

        /// <summary>
        /// Enum values reuse the state constants, so an UnlockState cast to int is a valid SetState
        /// argument; no enum member maps to AniState_Unlock.
        /// </summary>
        public enum UnlockState { NotUnlocked = AniState_Locked, Normal = AniState_Unlocked }

        public Action onUnlockCompleted;

        public Image iconImg;

        private Animator anim;

        private void Awake()
        {
            anim = GetComponent<Animator>();
        }

        public void ResetState()
        {
            if (null != anim)
            {
                // State 0 matches none of the AniState constants, and Play jumps straight to
                // Skill_Empty instead of waiting for a transition.
                anim.SetInteger("State", 0);
                anim.Play("Skill_Empty");
            }
        }

        public void SetState(int state)
        {
            if (null != anim)
            {
                anim.SetInteger("State", state);
            }
        }

        public void SetIcon(string icon)
        {
            if (null != iconImg)
            {
                iconImg.sprite = UIPublicAtlas.Instance.GetSprite(icon);
            }
        }

        public void OnUnlockCompleted()
        {
            // With no handler assigned, the completion is silently dropped.
            if (null != onUnlockCompleted)
            {
                onUnlockCompleted();
            }
        }
    }

}
