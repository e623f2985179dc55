/*
 * xUnit tests that render a synthetic two-lead ECG in ctlRhythmDetails inside a shown form and
 * check the drawn bitmap pixel by pixel. Helpers turn seconds into bitmap columns at 250 mm/s,
 * find the topmost dark pixel in a column, and measure an R wave as its rise above a flat column.
 * The tests cover the default view, switching leads and grid colour, and centring a given time.
 */
using System.Drawing;
using System.Windows.Forms;
using MAC1200_5K;
using PUBLIC;
using Xunit;

namespace tests
{
    public class CtlRhythmDetailsTests
    {
        /// <summary>
        /// 2秒, 500Hz, 5uV/单位: 导联I在0.2/1.0/1.8秒, 导联II在0.6秒各有一个0.5mV的R波
        /// </summary>
        static clsParse ecg()
        {
            return Ecg.load(5, 500, ("I", Ecg.beats(1000, 100, 400, 100)), ("II", Ecg.beats(1000, 300, 1000, 100)));
        }
        static int xOf(ctlRhythmDetails ctl, double s)
        {
            // seconds × 250 mm/s × px/mm, e.g. 0.2 s at 3.78 px/mm → column 189.
            return (int)System.Math.Round(s * 250 * ctl.HPotPerMM);
        }
        /// <summary>
        /// 列中最上面的黑点
        /// </summary>
        static int top(Bitmap bmp, int x, int fromY = 0)
        {
            for (int y = fromY; y < bmp.Height; y++)
            {
                Color c = bmp.GetPixel(x, y);
                if (c.R < 100 && c.G < 100 && c.B < 100)
                    return y;
            }
            // Returning Height means the column has no dark pixel.
            return bmp.Height;
        }
        /// <summary>
        /// x附近R波的高度，像素
        /// </summary>
        static int rHeight(Bitmap bmp, int x, int xFlat)
        {
            // The top of the flat column is the baseline; taking the highest of three neighbouring
            // columns absorbs rounding of the peak's x position.
            return top(bmp, xFlat) - System.Math.Min(top(bmp, x - 1), System.Math.Min(top(bmp, x), top(bmp, x + 1)));
        }
        static void assertR(ctlRhythmDetails ctl, Bitmap bmp, int x, int xFlat)
        {
            // 0.5 mV × 50 mm/mV = 25 mm, about 94 px at 3.78 px/mm, checked within ±3 px.
            double mm = 0.5 * 50;
            Assert.InRange(rHeight(bmp, x, xFlat), mm * ctl.VPotPerMM - 3, mm * ctl.VPotPerMM + 3);
        }

        [Fact]
        public void processShowsLeadIAtSpeedAndGain()
        {
            ctlRhythmDetails ctl = new ctlRhythmDetails();
            ctl.setEcg(ecg());
            Assert.True(ctl.process());
            using (Form frm = Ecg.show(ctl))
            {
                Assert.Equal(xOf(ctl, 2), ctl.Bmp.Width);
                Assert.Equal(ctl.PanelDraw.Height - 4, ctl.Bmp.Height);
                int xFlat = xOf(ctl, 0.6);
                assertR(ctl, ctl.Bmp, xOf(ctl, 0.2), xFlat);
                assertR(ctl, ctl.Bmp, xOf(ctl, 1.0), xFlat);
                // 1.4 s lies between beats, so no rise above the baseline is expected.
                Assert.Equal(0, rHeight(ctl.Bmp, xOf(ctl, 1.4), xFlat));
                // Scans only the bottom 20 rows just right of the 1 s column and expects a dark
                // pixel there.
                Assert.True(top(ctl.Bmp, xOf(ctl, 1) + 5, ctl.Bmp.Height - 20) < ctl.Bmp.Height);
                Assert.Equal("导联长度:2秒 走速:250mm/s 增益:50mm/mv", Ecg.find<Label>(ctl, "label2").Text);
            }
        }

        [Fact]
        public void showLeadPicksLeadOverGrid()
        {
            ctlRhythmDetails ctl = new ctlRhythmDetails();
            ctl.setEcg(ecg());
            ctl.process();
            using (Form frm = Ecg.show(ctl))
            {
                ComboBox cmb = Ecg.find<ComboBox>(ctl, "cmbLeadNames");
                ctl.setgridcolor(Color.Blue);
                ctl.showLead("II");
                // Growing the form forces a resize; DoEvents lets it be processed before the
                // bitmap is checked.
                frm.ClientSize = new Size(frm.ClientSize.Width + 20, frm.ClientSize.Height + 20);
                Application.DoEvents();

                Assert.Equal("II", cmb.SelectedItem);
                Assert.Equal(ctl.PanelDraw.Height - 4, ctl.Bmp.Height);
                assertR(ctl, ctl.Bmp, xOf(ctl, 0.6), xOf(ctl, 1.4));
                Assert.Equal(0, rHeight(ctl.Bmp, xOf(ctl, 0.2), xOf(ctl, 1.4)));
                // Pixel (0,10) is expected to lie on a grid line painted in the chosen colour.
                Assert.Equal(Color.Blue.ToArgb(), ctl.Bmp.GetPixel(0, 10).ToArgb());

                Bitmap bmp = ctl.Bmp;
                ctl.showLead("X");
                Assert.Equal("II", cmb.SelectedItem);
                // An unknown lead name must change neither the selection nor the bitmap object.
                Assert.Same(bmp, ctl.Bmp);

                ctl.showTotalLead();
                assertR(ctl, ctl.Bmp, xOf(ctl, 0.6), xOf(ctl, 1.4));
                assertR(ctl, ctl.Bmp, xOf(ctl, 1.0), xOf(ctl, 1.4));
            }
        }

        [Fact]
        public void locationMSCentresThatTime()
        {
            ctlRhythmDetails ctl = new ctlRhythmDetails();
            ctl.setEcg(ecg());
            ctl.process();
            using (Form frm = Ecg.show(ctl))
            {
                ctl.locationMS(1000);
                Application.DoEvents();

                int center = ctl.PanelDraw.Width / 2;
                Bitmap shown = Ecg.capture(ctl.PanelDraw);
                // The flat reference is taken 100 px right of centre in the captured panel image.
                assertR(ctl, shown, center, center + 100);
                // The scroll value should put column xOf(1 s) at the panel centre within 2 px,
                // e.g. 945 − 300 = 645 for a 600 px panel.
                Assert.Equal(xOf(ctl, 1) - center, Ecg.find<HScrollBar>(ctl, "hScrollBar1").Value, 2.0);
            }
        }
    }
}
