/*
 * Base for the measurement tools a viewer control hosts: each hook (mouse events, wave selection,
 * panel size and scroll, recording, current wave, grid colour) is an empty virtual method, so a
 * tool overrides only what it needs. Scale, density and drawing come from IDraw.
 */
using System.Drawing;
using System.Windows.Forms;
using PUBLIC;
using MAC1200_5K;

namespace TOOLS
{
    /// <summary>
    /// 画图工具抽象类
    /// </summary>
    public class DrawTools : PUBLIC.IDraw
    {
        /// <summary>
        /// Assigned by the hosting control; nothing here disposes it.
        /// </summary>
        protected Graphics m_gp = null;
        /// <summary>
        /// GDI支持
        /// </summary>
        public Graphics GP
        {
            get { return this.m_gp; }
            set { this.m_gp = value; }
        }
        public virtual void setGridcolor(Color color)
        {

        }
        public virtual void mouseMove(MouseEventArgs  e)
        {
        }
        public virtual void mouseUp(MouseEventArgs  e)
        {
        }
        public virtual void mouseDown(MouseEventArgs e)
        {
        }
        public virtual void Event_CtlDraw_WaveSelect(string drawname, Point ptDrawClient)
        {
        }

        public virtual void setParams(Size panelDrawSize, int hscrollValue, int vscrollValue)
        {
        }
        public virtual void setEcg(IParse ecgObj)
        {

        }
        public virtual void setCurrentWave(clsLead lead)
        {
            
        }
    }
}
