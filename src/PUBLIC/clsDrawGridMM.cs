/*
 * Draws a millimetre grid over the item's pixel rectangle, with full-colour lines every fifth
 * millimetre and faint ones between.
 */
using System.Drawing;

namespace PUBLIC
{
    /// <summary>
    /// 毫米网格，每5毫米一条粗线
    /// </summary>
    public class clsDrawGridMM : IDrawGrid
    {
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="gp">GDI画图对象</param>
        public override void Draw(ref Graphics gp)
        {
            // Alpha 80 of 255 makes the minor lines about a third as opaque as the major ones.
            Pen thinPen = new Pen(Color.FromArgb(80, FgColor), PenWidth);
            Pen thickPen = new Pen(FgColor, PenWidth);
            // Lines continue while the offset fits: at 3.78 px/mm and 100 px wide, i = 0..26 gives
            // 27 lines, bold at 0, 5, …, 25.
            for (int i = 0; convertMmtoPtX(i) <= ptWidth; i++)
            {
                float x = ptX + (float)convertMmtoPtX(i);
                gp.DrawLine(i % 5 == 0 ? thickPen : thinPen, x, ptY, x, ptY + ptHeight);
            }
            for (int i = 0; convertMmtoPtY(i) <= ptHeight; i++)
            {
                float y = ptY + (float)convertMmtoPtY(i);
                gp.DrawLine(i % 5 == 0 ? thickPen : thinPen, ptX, y, ptX + ptWidth, y);
            }
            thinPen.Dispose();
            thickPen.Dispose();
        }
    }
}
