/*
 * Steps through one comic page one picture per click on the back control, plays a sound for each
 * step and reports the page to ComicMgr once every picture has been shown. SetData should set the
 * page before clicks start, because the page number is part of every sound name. Shown pictures
 * stay active, and pictureIndex is only reset in Awake.
 */
using UnityEngine;
using XLua;

namespace MileTro
{
    /// <summary>
    /// 漫像单项界面控制
    /// </summary>
    [Hotfix]
    public class ComicPageCtrl : MonoBehaviour
    {
        public GameObject[] pictureObs;            // 背景图列表

        GameObject backOb;

        int page;                                  // 第几页
        int pictureIndex;                          // 当前播放的图片索引

        private void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            backOb = pair.GetCtrl("Back");

            ClickTriggerListener trigger = ClickTriggerListener.Get(backOb);
            trigger.onPointerClick.AddListener(d => ShowPicture());         // 显示漫画图片

            pictureIndex = 0;
        }

        // 设置数据
        public void SetData(int page)
        {
            this.page = page;
        }

        // 显示图片
        private void ShowPicture()
        {
            // 显示下一张图
            if (null == pictureObs || pictureIndex >= pictureObs.Length)
            {
                OnPageComplete();
                return;
            }

            if (null != pictureObs[pictureIndex])
            {
                pictureObs[pictureIndex].SetActive(true);
            }

            // 停止当前声音
            SoundMgr.Instance.StopShot(string.Format("comic{0}-{1}", page, pictureIndex));
            ++pictureIndex;
            // 播放声音
            SoundMgr.Instance.PlayShot(string.Format("comic{0}-{1}", page, pictureIndex));
        }

        // 单页完成
        private void OnPageComplete()
        {
            // 停止对应声音
            SoundMgr.Instance.StopShot(string.Format("comic{0}-{1}", page, pictureIndex));

            ComicMgr.Instance.OnPageComplete(page);
        }
    }
}
