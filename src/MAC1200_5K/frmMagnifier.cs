/*
 * Form holding one docked ctlRhythmDetails that fills the client area; its public methods forward
 * the ECG, the grid colour and a lead-and-time position to that control.
 */
using System.Drawing;
using System.Windows.Forms;
using PUBLIC;

namespace MAC1200_5K
{
    /// <summary>
    /// 放大镜窗口
    /// </summary>
    public class frmMagnifier : Form
    {
        private ctlRhythmDetails ctlRhythmDetails1;

        public frmMagnifier()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 设置心电图对象并显示
        /// </summary>
        public void setEcg(IParse ecg)
        {
            this.ctlRhythmDetails1.setEcg(ecg);
            // process is called immediately after setEcg, so callers need no separate step after
            // assigning the ECG.
            this.ctlRhythmDetails1.process();
        }
        /// <summary>
        /// 设置网格颜色
        /// </summary>
        public void setGridcolor(Color color)
        {
            this.ctlRhythmDetails1.setgridcolor(color);
        }
        /// <summary>
        /// 定位到指定导联的指定时间，单位毫秒
        /// </summary>
        public void locationWave(string leadname, int ms)
        {
            // The lead is chosen before the time is located.
            this.ctlRhythmDetails1.showLead(leadname);
            this.ctlRhythmDetails1.locationMS(ms);
        }

        private void InitializeComponent()
        {
            this.ctlRhythmDetails1 = new MAC1200_5K.ctlRhythmDetails();
            this.SuspendLayout();
            this.ctlRhythmDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlRhythmDetails1.Name = "ctlRhythmDetails1";
            this.ClientSize = new System.Drawing.Size(630, 378);
            this.Controls.Add(this.ctlRhythmDetails1);
            this.Name = "frmMagnifier";
            this.Text = "放大镜";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
