using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// One group of the shop's scrolling list (gems, coins, boxes, chapter offers, daily cards,
    /// activities); the shop dialog stacks the groups that are available, one under the other.
    /// </summary>
    public interface IShopGroup
    {
        /// <summary>
        /// Which group (a ShopType) this one shows.
        /// </summary>
        void SetGroup(int type);

        /// <summary>
        /// Whether the group has anything to sell now.
        /// </summary>
        bool CheckAvailable();

        /// <summary>
        /// Updates the items; true when the group's height changed.
        /// </summary>
        bool Refresh();

        float GetGroupHeight();

        void SetAnchoredPos(Vector2 pos);

        /// <summary>
        /// Plays the group's opening animation.
        /// </summary>
        void Play();

        void Destroy();
    }
}
