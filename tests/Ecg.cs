using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PUBLIC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// 测试用心电图文件和窗口
    /// </summary>
    static class Ecg
    {
        /// <summary>
        /// 写出XML心电图文件并用clsParse读入
        /// </summary>
        public static clsParse load(double reservParam1, int sampleRate, params (string name, short[] data)[] leads)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<ECG ReservParam1=\"" + reservParam1.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\">"
                + string.Concat(leads.Select(l => "<BigWave Name=\"" + l.name + "\" SampleRate=\"" + sampleRate + "\">"
                    + Convert.ToBase64String(l.data.SelectMany(BitConverter.GetBytes).ToArray()) + "</BigWave>")) + "</ECG>");
            clsParse ecg = new clsParse();
            ecg.load(file);
            File.Delete(file);
            return ecg;
        }
        /// <summary>
        /// 每隔rrSamples一个高度为amp的R波
        /// </summary>
        public static short[] beats(int count, int firstR, int rrSamples, short amp)
        {
            short[] data = new short[count];
            for (int i = firstR; i < count; i += rrSamples)
            {
                data[i] = amp;
                data[i - 1] = data[i + 1] = (short)(amp / 2 + 1);
            }
            return data;
        }
        /// <summary>
        /// 在窗口中显示控件
        /// </summary>
        public static Form show(Control ctl)
        {
            Form frm = new Form();
            frm.ClientSize = ctl.Size;
            ctl.Dock = DockStyle.Fill;
            frm.Controls.Add(ctl);
            frm.Show();
            Application.DoEvents();
            return frm;
        }
        public static T find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
        /// <summary>
        /// 画出面板当前显示的内容
        /// </summary>
        public static Bitmap capture(Control panel)
        {
            Bitmap bmp = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
            return bmp;
        }
        public static bool isRed(Color c)
        {
            return c.R > 200 && c.G < 80 && c.B < 80;
        }
    }
}
