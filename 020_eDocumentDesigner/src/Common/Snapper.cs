/*
 * Rounds a point to the nearest grid line on each axis, then keeps it within the given maximum and
 * at zero or above.
 */
using System.Drawing;

namespace eDocument.Designer.Common
{
    /// <summary>
    /// Summary description for the snapper class.
    /// </summary>
    public class Snapper
    {
        #region Constructors
        private Snapper() { }
        #endregion

        #region Methods

        public static Point snapToGrid(int x, int y, int gridSizeX, int gridSizeY, int maxX, int maxY)
        {
            Point p;
            p = new Point();
            // A remainder below half the grid size rounds down, otherwise up: with grid 10, x = 13
            // gives 10 and x = 17 gives 20. Grid sizes must be nonzero, or the modulo throws.
            if (x % gridSizeX < gridSizeX / 2)
                p.X = x - x % gridSizeX;
            else
                p.X = x + (gridSizeX - x % gridSizeX);

            if (y % gridSizeY < gridSizeY / 2)
                p.Y = y - y % gridSizeY;
            else
                p.Y = y + (gridSizeY - y % gridSizeY);

            // Rounding up past the maximum falls back to rounding down: x = 17, grid 10 and maxX =
            // 15 give 10.
            if (p.X > maxX)
                p.X = x - x % gridSizeX;
            if (p.Y > maxY)
                p.Y = y - y % gridSizeY;

            if (p.X < 0)
                p.X = 0;
            if (p.Y < 0)
                p.Y = 0;

            return p;
        }    
        #endregion

    }
}
