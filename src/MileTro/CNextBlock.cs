/*
 * Previews upcoming blocks with two element loaders that swap roles on each SetData. The new
 * element loads into the spare loader and slides to innerPos. The shown element slides to zero and
 * is disposed when its move ends. SetData returns early until Init has created both loaders.
 */
using UnityEngine;
using Ixvera.Gs;
using Ixvera.Common;

namespace MileTro
{
    public class CNextBlock : CObject 
    {
        public Transform outerPos = null;

        public Transform innerPos = null;

        CElementLoader curLoader = null;

        CElementLoader nextLoader = null;

        private float moveTime = 0.15f;

        /// <summary>
        /// Disposes both loaders when the component is destroyed.
        /// </summary>
        void OnDestroy()
        {
            Destroy();
        }

        public override void Init(CFCombat cfCob)
        {
            base.Init(cfCob);
            // Disposes loaders left from a previous Init before new ones replace them.
            Destroy();

            curLoader = new CElementLoader(cfCob, outerPos);
            nextLoader = new CElementLoader(cfCob, outerPos);
        }

        public override void Destroy()
        {
            Clean();
            curLoader = null;
            nextLoader = null;
        }


        public override void Clean()
        {
            if (curLoader != null)
            {
                curLoader.Dispose();
            }

            if (nextLoader != null)
            {
                nextLoader.Dispose();
            }
        }

        public void SetData(BlockData data)
        {
            if(curLoader == null || nextLoader == null)
            {
                return;
            }
            if(null != nextLoader.ElementOb)
            {
                // Stops any tween left on the loader about to be reused.
                sTweenUtil.Stop(nextLoader.ElementOb);
            }
           
            nextLoader.Load(CCombatUtil.GetElementResKey(data));
            if (null != nextLoader.ElementOb)
            {
                sTweenUtil.MoveTo(nextLoader.ElementOb, innerPos.localPosition, iTween.EaseType.linear, moveTime, null, null);
            }
           

            // temp keeps the old current loader, so the callback disposes it even after the swap
            // below.
            CElementLoader temp = curLoader; //为了lamda表达式
            if (null != temp.ElementOb)
            {
                GameObject go = temp.ElementOb;
                sTweenUtil.MoveTo(go, Vector3.zero, iTween.EaseType.linear, moveTime, null,
                                        ()=> {
                                                // After the swap temp can load a new element in the
                                                // next SetData, so it is disposed only if it still
                                                // holds the element that moved. For example, a
                                                // second SetData within 0.15 s keeps its new
                                                // element.
                                                if(temp.ElementOb == go)
                                                {
                                                    temp.Dispose();
                                                }
                                     });
            }

            curLoader = nextLoader;
            nextLoader = temp;
        }
    }
}
