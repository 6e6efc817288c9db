using System;

namespace MileTro
{
    /// <summary>
    /// Tells the comic dialog when a page has shown all its pictures, so it turns to the next.
    /// </summary>
    public class ComicMgr
    {
        public static ComicMgr Instance = new ComicMgr();

        public event Action<int> onPageComplete;

        public void OnPageComplete(int page)
        {
            if (null != onPageComplete)
            {
                onPageComplete(page);
            }
        }
    }
}
