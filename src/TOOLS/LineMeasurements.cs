/*
 * Mouse-driven ruler: a left-button drag sets start and end points in panel pixels, and Draw shows
 * the line with its horizontal span in milliseconds and its vertical span in millivolts, using the
 * tool's density, speed and gain.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TOOLS
{
    /// <summary>
    /// 直线测量工具
    /// </summary>
    public class LineMeasurements : DrawTools
    {
        /// <summary>
        /// 起点
        /// </summary>
        private Point m_ptStart = new Point(0, 0);
        /// <summary>
        /// 终点
        /// </summary>
        private Point m_ptEnd = new Point(0, 0);
        /// <summary>
        /// 拖动标志
        /// </summary>
        private bool bDrag = false;

        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="gp"></param>
        public override void Draw(ref Graphics gp)
        {
            // A click without movement leaves start and end equal, so nothing is drawn.
            if (this.m_ptStart == this.m_ptEnd)
                return;
            using (Pen myPen = new Pen(Brushes.Red, 1f))
                gp.DrawLine(myPen, this.m_ptStart, this.m_ptEnd);

            // px ÷ (px/mm × mm/s) gives seconds, ×1000 gives ms: 50 px at 3.78 px/mm and 25 mm/s →
            // about 529 ms. mV is negated so upward drags are positive, e.g. 37.8 px up at 10
            // mm/mV → 1.00 mV.
            double ms = Math.Abs(this.m_ptEnd.X - this.m_ptStart.X) * 1000 / (this.HPotPerMM * this.User_S);
            double mv = -(this.m_ptEnd.Y - this.m_ptStart.Y) / (this.VPotPerMM * this.User_MV);
            Font f = new Font("宋体", 8f);
            gp.DrawString(Math.Round(ms).ToString() + "ms " + mv.ToString("0.00") + "mV", f, Brushes.Red, this.m_ptEnd.X, this.m_ptEnd.Y);
            f.Dispose();
        }
        /// <summary>
        /// 鼠标左键按下，开始画线
        /// </summary>
        /// <param name="e"></param>
        public override void mouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.bDrag = true;
                this.m_ptStart = e.Location;
                this.m_ptEnd = e.Location;
            }
        }
        /// <summary>
        /// 鼠标移动，拖动终点
        /// </summary>
        /// <param name="e"></param>
        public override void mouseMove(MouseEventArgs e)
        {
            if (this.bDrag)
                this.m_ptEnd = e.Location;
        }
        /// <summary>
        /// 鼠标左键抬起，结束画线
        /// </summary>
        /// <param name="e"></param>
        public override void mouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.bDrag)
            {
                this.m_ptEnd = e.Location;
                this.bDrag = false;
            }
        }
    }
}
