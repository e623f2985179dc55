using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MAC1200_5K;
using Xunit;

namespace tests
{
    public class ToolsTests
    {
        /// <summary>
        /// 面板上at处的红字与text画出的一致
        /// </summary>
        static void assertText(Bitmap shown, string text, PointF at)
        {
            Bitmap expected = new Bitmap(shown.Width, shown.Height);
            Graphics gp = Graphics.FromImage(expected);
            gp.Clear(Color.White);
            Font f = new Font("宋体", 8f);
            gp.DrawString(text, f, Brushes.Red, at);
            SizeF size = gp.MeasureString(text, f);
            for (int x = (int)at.X + 1; x < Math.Min(at.X + size.Width, shown.Width); x++)
                for (int y = (int)at.Y + 1; y < at.Y + size.Height; y++)
                    Assert.Equal(Ecg.isRed(expected.GetPixel(x, y)), Ecg.isRed(shown.GetPixel(x, y)));
        }
        /// <summary>
        /// y行上红色竖线的位置
        /// </summary>
        static int[] redColumns(Bitmap shown, int y)
        {
            return Enumerable.Range(0, shown.Width).Where(x => Ecg.isRed(shown.GetPixel(x, y))).ToArray();
        }
        static MouseEventArgs mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        [Fact]
        public void lineToolMeasuresDrag()
        {
            ctlRhythmDetails ctl = new ctlRhythmDetails();
            ctl.setEcg(Ecg.load(5, 500, ("I", new short[1000])));
            ctl.process();
            using (Form frm = Ecg.show(ctl))
            {
                Ecg.find<Button>(ctl, "btnToolsLine").PerformClick();
                ctl.mouseDown(mouse(100, 150));
                ctl.mouseMove(mouse(150, 100));
                ctl.mouseUp(mouse(200, 50));
                ctl.mouseMove(mouse(300, 20));
                Bitmap shown = Ecg.capture(ctl.PanelDraw);

                Assert.True(Ecg.isRed(shown.GetPixel(150, 100)));
                double ms = 100 * 1000 / (ctl.HPotPerMM * 250);
                double mv = 100 / (ctl.VPotPerMM * 50);
                assertText(shown, Math.Round(ms) + "ms " + mv.ToString("0.00") + "mV", new PointF(200, 50));
            }
        }

        [Fact]
        public void rhythmToolMarksBeatsInView()
        {
            // 每0.4秒一个R波，从0.1秒起
            ctlRhythmDetails ctl = new ctlRhythmDetails();
            ctl.setEcg(Ecg.load(5, 500, ("I", Ecg.beats(1000, 50, 200, 100))));
            ctl.process();
            using (Form frm = Ecg.show(ctl))
            {
                Ecg.find<Button>(ctl, "btnToolsLine").PerformClick();
                Ecg.find<Button>(ctl, "btnToolsRhythm").PerformClick();
                Ecg.find<HScrollBar>(ctl, "hScrollBar1").Value = 400;
                Bitmap shown = Ecg.capture(ctl.PanelDraw);

                int y = ctl.PanelDraw.Height - 30;
                Func<double, int> x = s => (int)Math.Round(s * 250 * ctl.HPotPerMM) - 400;
                Assert.Equal(new[] { x(0.5), x(0.9) }, redColumns(shown, y));
                assertText(shown, "RR:400ms 150次/分", new PointF(x(0.9) + 2, 2));

                ctl.showLead("V6");
                Assert.Empty(redColumns(Ecg.capture(ctl.PanelDraw), y));
            }
        }
    }
}
