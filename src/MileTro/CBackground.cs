/*
 * Hosts a stage background. LoadRes requests the resource named by the current stage's BackGround
 * setting, instantiates it and parents it under this object. Destroy releases both the request and
 * the instance. Shake and Blur forward to optional components cached in Start.
 */
using System.Collections;
using UnityEngine;

namespace MileTro 
{
    public class CBackground : CObject
    {
        /// <summary>
        /// Set by the first load callback so the second callback can load from it and Destroy can
        /// dispose it.
        /// </summary>
        private LoadRequest loadRequest;
        private GameObject backGroundOb;
        private ShakeCtrl shakeCtrl;
        private BlurBhr blurCtrl;

        void Start()
        {
            shakeCtrl = GetComponent<ShakeCtrl>();
            blurCtrl = GetComponent<BlurBhr>();
        }

        void OnDestroy()
        {
            // While the game is quitting, the request and the instantiated background are left
            // alone; otherwise they are released.
            if(Game.IsQuiting)
                return;

            Destroy();
        }

        public override void Destroy()
        {
            if (null != loadRequest)
            {
                loadRequest.Dispose();
                loadRequest = null;
            }

            if (null != backGroundOb)
            {
                Destroy(backGroundOb);
                backGroundOb = null;
            }

        }

        public IEnumerator LoadRes()
        {
            // The first callback stores the request. The second loads the prefab from that stored
            // request, so it relies on the first having run.
            ResourceMgr.Instance.CreateRequestSyn(CFCob.Cob.StageInfo.BackGround, (req) =>
            {
                this.loadRequest = req;
            }, (req) =>
            {
                var prefab = this.loadRequest.Load();
                this.backGroundOb = Instantiate(prefab) as GameObject;
                
                var tran = this.backGroundOb.transform;
                tran.SetParent(transform);
                tran.Normalize();
            });

            // Yields once so the method can run as a coroutine; nothing here waits for the load
            // callbacks to finish.
            yield return 0;
        }

        public void Shake()
        {
            if (null != shakeCtrl)
            {
                shakeCtrl.Shake();
            }
        }

        public void Blur()
        {
            if (null != blurCtrl)
            {
                blurCtrl.Play();
            }
        }
    }
}
