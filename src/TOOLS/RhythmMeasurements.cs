/*
 * Marks R waves on one lead: setCurrentWave finds peak sample positions, setParams records the
 * panel size and horizontal scroll offset, and Draw turns each peak into a vertical line labelled
 * with the RR interval and heart rate from the previous peak. Marks are placed in panel
 * coordinates, so setParams must be called again whenever the view scrolls or resizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PUBLIC;

namespace TOOLS
{
    /// <summary>
    /// 节律测量工具，标出R波、RR间期和心率
    /// </summary>
    public class RhythmMeasurements : DrawTools
    {
        /// <summary>
        /// R波位置，采样点序号
        /// </summary>
        private List<int> m_rWaves = new List<int>();
        private int m_sampleRate = 500;
        private int m_hscrollValue = 0;
        private Size m_panelDrawSize = new Size(0, 0);

        public override void setParams(Size panelDrawSize, int hscrollValue, int vscrollValue)
        {
            this.m_panelDrawSize = panelDrawSize;
            this.m_hscrollValue = hscrollValue;
        }
        /// <summary>
        /// 设置当前导联并查找R波
        /// </summary>
        /// <param name="lead"></param>
        public override void setCurrentWave(clsLead lead)
        {
            this.m_rWaves.Clear();
            if (lead == null || lead.Int16Count <= 0)
                return;
            this.m_sampleRate = lead.SampleRate;
            short[] data = lead.Int16Data;
            double mean = 0;
            foreach (short s in data)
                mean += s;
            // Data is non-empty here, so the mean is defined; peaks are measured as distance from
            // it, so negative deflections count too.
            mean /= data.Length;
            double max = 0;
            foreach (short s in data)
                max = Math.Max(max, Math.Abs(s - mean));
            // A flat lead has no deviation and yields no peaks.
            if (max <= 0)
                return;

            int i = 0;
            while (i < data.Length)
            {
                // Samples below half the largest deviation are skipped; a run at or above it forms
                // one candidate whose peak is its largest deviation.
                if (Math.Abs(data[i] - mean) < max / 2)
                {
                    i++;
                    continue;
                }
                int peak = i;
                for (; i < data.Length && Math.Abs(data[i] - mean) >= max / 2; i++)
                {
                    if (Math.Abs(data[i] - mean) > Math.Abs(data[peak] - mean))
                        peak = i;
                }
                // A peak within a fifth of a second of the last kept one is dropped, e.g. within
                // 100 samples at 500 Hz.
                if (this.m_rWaves.Count == 0 || peak - this.m_rWaves[this.m_rWaves.Count - 1] >= this.m_sampleRate / 5)
                    this.m_rWaves.Add(peak);
            }
        }
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="gp"></param>
        public override void Draw(ref Graphics gp)
        {
            Pen myPen = new Pen(Brushes.Red, 1f);
            Font f = new Font("宋体", 8f);
            for (int k = 0; k < this.m_rWaves.Count; k++)
            {
                // Sample index → seconds → mm → px, minus hscrollValue from setParams; marks
                // outside the panel width are skipped.
                float x = (float)convertMmtoPtX((double)this.m_rWaves[k] / this.m_sampleRate * this.User_S) - this.m_hscrollValue;
                if (x < 0 || x >= this.m_panelDrawSize.Width)
                    continue;
                gp.DrawLine(myPen, x, 0, x, this.m_panelDrawSize.Height);
                if (k == 0)
                    continue;
                // E.g. peaks at 100 and 500 at 500 Hz: RR = 800 ms, rate 60000 ÷ 800 = 75 per
                // minute; the first peak has no predecessor and gets only its line.
                int rr = (this.m_rWaves[k] - this.m_rWaves[k - 1]) * 1000 / this.m_sampleRate;
                gp.DrawString("RR:" + rr.ToString() + "ms " + (60000 / rr).ToString() + "次/分", f, Brushes.Red, x + 2, 2);
            }
            myPen.Dispose();
            f.Dispose();
        }
    }
}
