/*
 * One ECG lead: raw 16-bit samples with their rate, drawn as a polyline using the inherited
 * millimetre origin, speed, gain and device scale.
 */
using System.Drawing;

namespace PUBLIC
{
    /// <summary>
    /// 导联波形
    /// </summary>
    public class clsLead : IDraw
    {
        private int m_sampleRate = 500;
        private short[] m_data = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="name">导联名</param>
        /// <param name="sampleRate">采样率</param>
        /// <param name="data">采样数据</param>
        public clsLead(string name, int sampleRate, short[] data)
        {
            this.Name = name;
            this.Type = DrawType.Lead;
            this.m_sampleRate = sampleRate;
            this.m_data = data;
        }
        /// <summary>
        /// 采样率
        /// </summary>
        public int SampleRate
        {
            get { return this.m_sampleRate; }
        }
        /// <summary>
        /// 采样点数
        /// </summary>
        public int Int16Count
        {
            get { return this.m_data.Length; }
        }
        /// <summary>
        /// 采样数据
        /// </summary>
        public short[] Int16Data
        {
            get { return this.m_data; }
        }
        /// <summary>
        /// 导联长度，整秒
        /// </summary>
        public int WaveLenS
        {
            // Integer division drops partial seconds: 999 samples at 500 Hz → 1, while
            // WaveLenSWithFloat gives 1.998.
            get { return this.m_data.Length / this.m_sampleRate; }
        }
        /// <summary>
        /// 导联长度，秒
        /// </summary>
        public double WaveLenSWithFloat
        {
            get { return (double)this.m_data.Length / this.m_sampleRate; }
        }
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="gp">GDI画图对象</param>
        public override void Draw(ref Graphics gp)
        {
            // DrawLines needs at least two points, so empty or single-sample leads draw nothing.
            if (this.m_data.Length < 2)
                return;
            PointF[] pts = new PointF[this.m_data.Length];
            for (int i = 0; i < this.m_data.Length; i++)
            {
                // x is seconds × mm/s from mmX, e.g. sample 250 at 500 Hz and 25 mm/s lies 12.5 mm
                // right of the origin.
                pts[i].X = (float)convertMmtoPtX(this.mmX + (double)i / this.m_sampleRate * this.User_S);
                // y is sample × µV per unit ÷ 1000 for mV, then × mm/mV for mm; it is subtracted
                // because screen y grows downward, e.g. 100 units at 5 µV and 10 mm/mV sit 5 mm
                // above mmY.
                pts[i].Y = (float)convertMmtoPtY(this.mmY - this.m_data[i] * this.VDevScale / 1000 * this.User_MV);
            }
            using (Pen myPen = new Pen(FgColor, PenWidth))
                gp.DrawLines(myPen, pts);
        }
    }
}
