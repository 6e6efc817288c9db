/*
 * Plays a treasure-box opening: Play picks sprites by tier index, wobbles the box and its shadow
 * with a DOTween sequence, then passes DropBox with the index and callback to BoCommon.Call.
 * DropBox invokes the callback and starts the tier's drop animation. Clean undoes what Play sets
 * so the same object can be played again. Index 1 and 2 pick two tiers; any other value, including
 * 0 or negatives, falls back to the third.
 */
using System;
using DG.Tweening;
using UnityEngine;
namespace MileTro
{
    public class TreasureBoxBhr
    {
        public SpriteRenderer boxSpriteRenderShadow, boxSpriteRender;
        public GameObject openEffect;
        public Animator dropAni;
        /// <summary>
        /// Clears both sprites, hides the effect, disables the animator and sets it back to the
        /// start of "idle" on layer 0.
        /// </summary>
        public void Clean()
        {
            boxSpriteRender.sprite = null;
            boxSpriteRenderShadow.sprite = null;
            openEffect.SetActive(false);
            dropAni.enabled = false;
            dropAni.Play("idle", 0, 0);
        }
        private void DropBox(int index,Action callback)
        {
            var acc = 100f;
            var vy = 0f;
            var y = 0f;
            while (y > -1.1f)
            {
                vy += -acc * Time.fixedDeltaTime;
                y += vy * Time.fixedDeltaTime;
            }
            // The callback runs before the drop clip starts, not when it ends.
            callback();
            callback = null;
            // 1 selects the silver clip, 2 the gold clip and any other index the bronze clip, each
            // played from normalized time 0 on layer 0.
            dropAni.Play(index == 1 ? "dropBoxSilver" : (index == 2 ? "dropBoxGold" : "dropBoxBronze"), 0, 0);
            // Re-enables the animator that Clean turned off.
            dropAni.enabled = true;
            // The animator's object is put at the box's world x, at y 1.1 and z 0.
            dropAni.transform.position = new Vector3(boxSpriteRender.transform.position.x, 1.1f, 0);
        }
        public void Play(int index,Action callback)
        {
            var path = index == 1 ? "Collection/treasureBoxClick" : (index == 2 ? "Collection/treasureBoxZuan" : "Collection/treasureBox");
            boxSpriteRender.sprite = CollectionLoadRes.GetEffectIcon(index == 1 ? "zijinbaoxiang" : (index == 2 ? "biaoqianbaoxiang" : "muzibaoxiang")); 
            boxSpriteRenderShadow.sprite = CollectionLoadRes.GetEffectIcon("bao_xiang_yinying"); 
            openEffect.SetActive(true);
            {
                // Zero-duration tweens reset the tint to white, undoing the 0.9 grey that a
                // previous Play left at 1.25 s.
                boxSpriteRender.DOColor(Color.white, 0);
                boxSpriteRenderShadow.DOColor(Color.white, 0);
                var p1 = DOTween.Sequence();
                // Box and shadow rotate in step around Z to -40, 40, -40 and 40 degrees across 0
                // to 1.0 s, then shake for 0.2 s from 1.0 s.
                p1.Insert(0, boxSpriteRender.transform.DORotate(new Vector3(0,0, -40), 0.2f));
                p1.Insert(0, boxSpriteRenderShadow.transform.DORotate(new Vector3(0,0, -40), 0.2f));
                p1.Insert(0.2f, boxSpriteRender.transform.DORotate(new Vector3(0,0, 40), 0.3f));
                p1.Insert(0.2f, boxSpriteRenderShadow.transform.DORotate(new Vector3(0,0, 40), 0.3f));
                p1.Insert(0.5f, boxSpriteRender.transform.DORotate(new Vector3(0,0, -40), 0.3f));
                p1.Insert(0.5f, boxSpriteRenderShadow.transform.DORotate(new Vector3(0,0, -40), 0.3f));
                p1.Insert(0.8f, boxSpriteRender.transform.DORotate(new Vector3(0,0, 40), 0.2f));
                p1.Insert(0.8f, boxSpriteRenderShadow.transform.DORotate(new Vector3(0,0, 40), 0.2f));
                p1.Insert(1.0f, boxSpriteRender.transform.DOShakePosition(0.2f, 0.1f));
                p1.Insert(1.0f, boxSpriteRenderShadow.transform.DOShakePosition(0.2f, 0.1f));
                p1.Insert(1.25f, boxSpriteRender.DOColor(new Color(0.9f, 0.9f, 0.9f), 0.1f));
                p1.Insert(1.25f, boxSpriteRenderShadow.DOColor(new Color(0.9f, 0.9f, 0.9f), 0.2f));

                // openEffect needs at least four children; children 0, 1 and 3 move to local Z
                // -10, -11 and -17, while child 2 is not touched.
                p1.Insert(1.25f, openEffect.transform.GetChild(0).DOLocalMoveZ(0 - 10, 0.2f));
                p1.Insert(1.25f, openEffect.transform.GetChild(1).DOLocalMoveZ(0 - 11, 0.2f));
                p1.Insert(1.35f, openEffect.transform.GetChild(3).DOLocalMoveZ(0 - 17, 0.2f));
                // Marks the sequence as recyclable so DOTween may reuse it after it completes.
                p1.isRecyclable = true;
                p1.Play();
            }
            {
                // The 1.55 passed to BoCommon.Call equals the end of the sequence above: its last
                // tween starts at 1.35 and runs 0.2.
                var p1 = BoCommon.Call(() =>
                {
                    DropBox(index,callback);
                }, 1.55f);
                p1.SetRecyclable();
            }
        }
    }
}
