/*
 * Resizes its RectTransform to the area taken by the cells and spacing of a GridLayoutGroup on the
 * same object whenever its child count changes. Only FixedRowCount and FixedColumnCount
 * constraints are handled; Flexible leaves the size alone, and padding is not added.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class GridContentSize : MonoBehaviour
    {
        private RectTransform rt;
        private GridLayoutGroup grid;

        void Awake()
        {
            rt = GetComponent<RectTransform>();
            grid = GetComponent<GridLayoutGroup>();
        }

        void OnTransformChildrenChanged()
        {
            var ccc = transform.childCount;

            if (grid.constraint == GridLayoutGroup.Constraint.FixedRowCount)
            {
                // Ceiling division gives the column count: 3 rows and 7 children give (7 + 3 − 1)
                // / 3 = 3 columns, while the row count is capped at the child count, so 2 children
                // give 2 rows.
                var width = (ccc + grid.constraintCount - 1) / grid.constraintCount;
                var height = (ccc >= grid.constraintCount) ? grid.constraintCount : ccc;
                var width2 = ((width > 0) ? ((width - 1) * grid.spacing.x) : 0);
                // Spacing falls only between cells, one gap fewer than cells, and zero children
                // give a size of 0 by 0.
                var height2 = ((height > 0) ? ((height - 1) * grid.spacing.y) : 0);

                rt.sizeDelta
                    = new Vector2(
                                     (float)width * grid.cellSize.x + width2,
                                     (float)height * grid.cellSize.y + height2
                                     );
            }
            else if (grid.constraint == GridLayoutGroup.Constraint.FixedColumnCount)
            {
                // Mirror of the row case with the axes swapped.
                var width = (ccc >= grid.constraintCount) ? grid.constraintCount : ccc;
                var height = (ccc + grid.constraintCount - 1) / grid.constraintCount;
                var width2 = ((width > 0) ? ((width - 1) * grid.spacing.x) : 0);
                var height2 = (height > 0) ? ((height - 1) * grid.spacing.y) : 0;

                rt.sizeDelta
                    = new Vector2(
                        (float)width * grid.cellSize.x + width2,
                        (float)height * grid.cellSize.y + height2
                        );
            }
        }
    }
}
