using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MAC1200_5K;
using TOOLS;
using Xunit;

namespace tests
{
    public class MagnifierTests
    {
        /// <summary>
        /// 像宿主视图一样驱动放大镜工具，左键抬起时取出打开的窗口中的控件并关闭窗口
        /// </summary>
        static ctlRhythmDetails clickThrough(string leadname)
        {
            MagnifierMeasurments tool = new MagnifierMeasurments();
            tool.setEcg(Ecg.load(5, 500, ("I", new short[2500]), ("II", new short[2500])));
            tool.setGridcolor(Color.Blue);
            tool.setPotsPerMM(96 / 25.4, 96 / 25.4);
            tool.setScale(250, 50, 1, 5);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 300, 100, 0);
            tool.mouseMove(e);
            if (leadname != null)
                tool.Event_CtlDraw_WaveSelect(leadname, e.Location);
            tool.mouseDown(e);
            tool.setParams(new Size(610, 300), 500, 0);

            ctlRhythmDetails opened = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, a) =>
            {
                Form frm = Application.OpenForms.OfType<frmMagnifier>().FirstOrDefault();
                if (frm == null)
                    return;
                timer.Stop();
                opened = Ecg.find<ctlRhythmDetails>(frm, "ctlRhythmDetails1");
                frm.Controls.Remove(opened);
                frm.Close();
            };
            timer.Start();
            tool.mouseUp(e);
            timer.Stop();
            return opened;
        }

        [Fact]
        public void clickOpensDialogAtLeadAndTime()
        {
            ctlRhythmDetails ctl = clickThrough("II");

            Assert.NotNull(ctl);
            Assert.Equal("II", Ecg.find<ComboBox>(ctl, "cmbLeadNames").SelectedItem);
            // 光标中心300+滚动500像素 = 847ms
            double centreMs = (Ecg.find<HScrollBar>(ctl, "hScrollBar1").Value + ctl.PanelDraw.Width / 2) * 1000 / (ctl.HPotPerMM * 250);
            Assert.Equal(847, centreMs, 2.0);
            Assert.Equal(Color.Blue.ToArgb(), ctl.Bmp.GetPixel(0, 10).ToArgb());
        }

        [Fact]
        public void noLeadUnderCursorOpensNothing()
        {
            Assert.Null(clickThrough(null));
        }
    }
}
