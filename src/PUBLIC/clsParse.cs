/*
 * Reads an XML ECG file into leads: the root element supplies microvolts per sample unit, and
 * every BigWave element below it becomes a clsLead built from its name, sample rate and Base64
 * sample bytes.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace PUBLIC
{
    /// <summary>
    /// XML格式心电图文件解析
    /// </summary>
    public class clsParse : IParse
    {
        private double m_reservParam1 = 1;
        private List<clsLead> m_leads = new List<clsLead>();

        /// <summary>
        /// 每个采样单位的幅度，微伏
        /// </summary>
        public double ReservParam1
        {
            get { return this.m_reservParam1; }
        }
        /// <summary>
        /// 导联数
        /// </summary>
        public int WaveCount
        {
            get { return this.m_leads.Count; }
        }
        /// <summary>
        /// 读取心电图文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        public void load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            // XmlConvert parses independently of culture; a failure here or in Load leaves the
            // earlier leads in place, because they are cleared only afterwards.
            this.m_reservParam1 = XmlConvert.ToDouble(doc.DocumentElement.GetAttribute("ReservParam1"));
            this.m_leads.Clear();
            foreach (XmlElement node in doc.DocumentElement.GetElementsByTagName("BigWave"))
            {
                byte[] bytes = Convert.FromBase64String(node.InnerText);
                // Two bytes per sample in the machine's byte order; an odd trailing byte is
                // dropped, e.g. 7 bytes → 3 samples.
                short[] data = new short[bytes.Length / 2];
                Buffer.BlockCopy(bytes, 0, data, 0, data.Length * 2);
                this.m_leads.Add(new clsLead(node.GetAttribute("Name"), XmlConvert.ToInt32(node.GetAttribute("SampleRate")), data));
            }
        }
        /// <summary>
        /// 获得指定序号的导联，超出范围返回null
        /// </summary>
        /// <param name="index">导联序号</param>
        /// <returns></returns>
        public clsLead getBigWave(int index)
        {
            if (index < 0 || index >= this.m_leads.Count)
                return null;
            return this.m_leads[index];
        }
    }
}
