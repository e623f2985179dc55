/*
 * A cursor tool: a 30-pixel circle with a cross follows the mouse until a left click pins it, and
 * a right click releases it. The hosting control reports the lead under the cursor through
 * Event_CtlDraw_WaveSelect, and setParams turns the circle's centre and scroll offset into a time
 * in milliseconds. Releasing the left button while a lead is known opens a modal frmMagnifier at
 * that lead and time, with the stored recording and grid colour.
 */
using System;
using PUBLIC;
using System.Windows.Forms;
using System.Drawing;
using MAC1200_5K;

namespace TOOLS
{
    /// <summary>
    /// 放大镜工具
    /// </summary>
    public class MagnifierMeasurments : DrawTools
    {
        /// <summary>
        /// 光标、鼠标指向的导联名
        /// </summary>
        private string m_leadname = "";
        /// <summary>
        /// 鼠标在Panel客户区的位置
        /// </summary>
        private Point m_ptDrawClient = new Point(0, 0);
        /// <summary>
        /// 光标
        /// </summary>
        private Rectangle m_rcBound;
        /// <summary>
        /// 坐标锁定标志
        /// </summary>
        private bool bLock = false;
        /// <summary>
        /// 指向光标的时间位置，毫秒
        /// </summary>
        private int m_LocationMS = 0;
        /// <summary>
        /// 实际画图大小，包括隐藏部分
        /// </summary>
        private Size m_panelDrawSize = new Size(0, 0);
        /// <summary>
        /// Kept only to hand to frmMagnifier.
        /// </summary>
        private IParse m_ecgObj = null;

        private Color m_color = Color.HotPink;

        public override void setGridcolor(Color color)
        {
            m_color = color;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public MagnifierMeasurments()
        {
            // 30 × 30 at the origin; the mouse handlers move it with a 15-pixel offset so it
            // centres on the pointer.
            this.m_rcBound = new Rectangle(0, 0, 30, 30);
        }
        /// <summary>
        /// 设置相关参数
        /// </summary>
        /// <param name="panelDrawSize"></param>
        /// <param name="hscrollValue"></param>
        /// <param name="vscrollValue"></param>
       
        public override void setParams(Size panelDrawSize, int hscrollValue, int vscrollValue)
        {

            // Circle centre in panel client pixels.
            Point ptCenter = new Point(m_rcBound.X + m_rcBound.Width / 2, m_rcBound.Y + m_rcBound.Height / 2);
            // Past half the panel width, half the width is taken off before the scroll offset is
            // added; otherwise only the offset is added.
            if (ptCenter.X > panelDrawSize.Width / 2)
            {
                ptCenter.X = ptCenter.X - panelDrawSize.Width / 2;
                ptCenter.X = ptCenter.X + hscrollValue;
            }
            else
            {
                ptCenter.X = ptCenter.X + hscrollValue;
            }
            // Pixels to ms: px × 1000 / (px per mm × mm per s). Example: centre 400, width 600,
            // scroll 1000 gives 400 − 300 + 1000 = 1100 px, and at 4 px/mm and 250 mm/s, 1100 ms.
            double pos = (double)ptCenter.X * 1000 / (this.HPotPerMM * this.User_S);
            this.m_LocationMS = (int)Math.Round(pos);

            this.m_panelDrawSize = panelDrawSize;
        }
      
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="gp"></param>
        public override void Draw(ref Graphics gp)
        {
            // The base draw runs first, then the circle and a 14-pixel cross go on top.
            base.Draw(ref gp);

            Pen myPen = new Pen(System.Drawing.Brushes.Red, 1f);
            gp.DrawEllipse(myPen, this.m_rcBound);

            Point ptCenter = new Point(m_rcBound.X + m_rcBound.Width / 2, m_rcBound.Y + m_rcBound.Height / 2);
            gp.DrawLine(myPen, ptCenter.X - 7, ptCenter.Y, ptCenter.X + 7, ptCenter.Y);
            gp.DrawLine(myPen, ptCenter.X, ptCenter.Y - 7, ptCenter.X, ptCenter.Y + 7);
            myPen.Dispose();

            // The caption appears only while a lead name is known; its time is the one computed at
            // the last setParams, not at the last move.
            if (m_leadname == null || m_leadname.Trim().Length <= 0)
                return;
            Font f = new Font("宋体", 8f);
            // Caption anchored at the circle's lower-right corner.
            int textX = m_rcBound.X + m_rcBound.Width;
            int textY = m_rcBound.Y + m_rcBound.Height;
            gp.DrawString("当前位于导联: " + m_leadname + " " + m_LocationMS.ToString() +"ms ", f, Brushes.Red, textX, textY);
            f.Dispose();
        }
        /// <summary>
        /// 鼠标左键按下事件处理过程
        /// </summary>
        /// <param name="e"></param>
        public override void mouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Locking stops mouseMove from moving the circle or clearing the lead name, so the
                // pinned position stays.
                this.bLock = true;
                int cursor_W = 15;
                int cursor_H = 15;

                int x = e.X - cursor_W;
                int y = e.Y - cursor_H;

                this.m_rcBound.X = x;
                this.m_rcBound.Y = y;

            }
            else if (e.Button == MouseButtons.Right)
            {
                this.bLock = false;
            }
        }
        /// <summary>
        /// 鼠标移动事件处理过程
        /// </summary>
        /// <param name="e"></param>
        public override void mouseMove(MouseEventArgs e)
        {
            if (!this.bLock)
            {
                // Each unlocked move clears the name; it stays empty until a lead is reported
                // again through Event_CtlDraw_WaveSelect.
                m_leadname = "";
                int cursor_W = 15;
                int cursor_H = 15;

                int x = e.X - cursor_W;
                int y = e.Y - cursor_H;

                this.m_rcBound.X = x;
                this.m_rcBound.Y = y;

            }
        }
        /// <summary>
        /// 鼠标左键抬起事件处理过程
        /// </summary>
        /// <param name="e"></param>
        public override void mouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // No dialog opens when no lead was reported.
                if (m_leadname == null || m_leadname.Trim().Length <= 0)
                    return;
                frmMagnifier frmMag = new frmMagnifier();
                frmMag.setEcg(this.m_ecgObj);
                frmMag.setGridcolor(this.m_color);
                frmMag.locationWave(m_leadname, m_LocationMS);
                // ShowDialog blocks until the form closes, and the form is disposed right after.
                frmMag.ShowDialog();
                frmMag.Dispose();
            }

        }

        public override void Event_CtlDraw_WaveSelect(string drawname, Point ptDrawClient)
        {
            try
            {
                // This name is what Draw shows and what mouseUp opens.
                this.m_leadname = drawname;
                this.m_ptDrawClient = ptDrawClient;
            }
            catch (Exception)
            {
            }
        }

        public override void setEcg(IParse ecgObj)
        {
            m_ecgObj = ecgObj;
        }

    }
}
