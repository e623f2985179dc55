/*
 * Base for everything drawn on the ECG layout: it keeps a name and kind for lookup, a pixel
 * rectangle and millimetre origin, colour and pen width, and the conversion state that turns
 * millimetres into pixels and samples into millimetres. Screen density, speed, gain and vertical
 * device scale change only through setPotsPerMM and setScale, which clsDrawLayout overrides to
 * pass the same values to every child. Draw does nothing here and is overridden by concrete items.
 */
using System.Drawing;

namespace PUBLIC
{
    /// <summary>
    /// 绘图对象抽象类
    /// </summary>
    public abstract class IDraw
    {
        /// <summary>
        /// 绘图对象类型
        /// </summary>
        public enum DrawType
        {
            /// <summary>
            /// None is the default for items without a kind; Lead marks waveforms so
            /// clsDrawLayout.getFirstDraw can find them.
            /// </summary>
            None,
            Lead
        }

        private string m_name = "";
        private DrawType m_type = DrawType.None;
        /// <summary>
        /// Pixel rectangle used by grid drawing; lead drawing positions itself from mmX and mmY
        /// instead.
        /// </summary>
        private float m_ptX = 0;
        private float m_ptY = 0;
        private float m_ptWidth = 0;
        private float m_ptHeight = 0;
        /// <summary>
        /// Millimetre origin of a waveform: x is where time zero starts and y is the baseline,
        /// before conversion to pixels.
        /// </summary>
        private double m_mmX = 0;
        private double m_mmY = 0;
        private Color m_fgColor = Color.Black;
        private float m_penWidth = 1f;
        /// <summary>
        /// Stays at 1 px/mm until setPotsPerMM is called, so conversions before that treat
        /// millimetres as pixels.
        /// </summary>
        private double m_hPotPerMM = 1;
        private double m_vPotPerMM = 1;
        private double m_user_s = 25;
        private double m_user_mv = 10;
        /// <summary>
        /// Microvolts per raw sample unit; clsLead divides by 1000 to get millivolts.
        /// </summary>
        private double m_vDevScale = 1;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public DrawType Type
        {
            get { return this.m_type; }
            set { this.m_type = value; }
        }
        /// <summary>
        /// 位置和大小，像素
        /// </summary>
        public float ptX
        {
            get { return this.m_ptX; }
            set { this.m_ptX = value; }
        }
        public float ptY
        {
            get { return this.m_ptY; }
            set { this.m_ptY = value; }
        }
        public float ptWidth
        {
            get { return this.m_ptWidth; }
            set { this.m_ptWidth = value; }
        }
        public float ptHeight
        {
            get { return this.m_ptHeight; }
            set { this.m_ptHeight = value; }
        }
        /// <summary>
        /// 位置，毫米
        /// </summary>
        public double mmX
        {
            get { return this.m_mmX; }
            set { this.m_mmX = value; }
        }
        public double mmY
        {
            get { return this.m_mmY; }
            set { this.m_mmY = value; }
        }
        /// <summary>
        /// 前景色
        /// </summary>
        public Color FgColor
        {
            get { return this.m_fgColor; }
            set { this.m_fgColor = value; }
        }
        /// <summary>
        /// 画笔宽度
        /// </summary>
        public float PenWidth
        {
            get { return this.m_penWidth; }
            set { this.m_penWidth = value; }
        }
        /// <summary>
        /// 每毫米像素数
        /// </summary>
        public double HPotPerMM
        {
            get { return this.m_hPotPerMM; }
        }
        public double VPotPerMM
        {
            get { return this.m_vPotPerMM; }
        }
        /// <summary>
        /// 走速，mm/s
        /// </summary>
        public double User_S
        {
            get { return this.m_user_s; }
        }
        /// <summary>
        /// 增益，mm/mv
        /// </summary>
        public double User_MV
        {
            get { return this.m_user_mv; }
        }
        /// <summary>
        /// 纵向设备比例，每采样单位微伏
        /// </summary>
        public double VDevScale
        {
            get { return this.m_vDevScale; }
        }

        /// <summary>
        /// 设置每毫米像素数
        /// </summary>
        public virtual void setPotsPerMM(double h, double v)
        {
            this.m_hPotPerMM = h;
            this.m_vPotPerMM = v;
        }
        /// <summary>
        /// 设置走速、增益和设备比例
        /// </summary>
        public virtual void setScale(double user_s, double user_mv, double hdevscale, double vdevscale)
        {
            this.m_user_s = user_s;
            this.m_user_mv = user_mv;
            this.m_vDevScale = vdevscale;
        }
        /// <summary>
        /// 毫米转换为像素
        /// </summary>
        public double convertMmtoPtX(double mm)
        {
            // Multiplies by the density from setPotsPerMM, e.g. 10 mm × 3.78 px/mm ≈ 37.8 px.
            return mm * this.m_hPotPerMM;
        }
        public double convertMmtoPtY(double mm)
        {
            return mm * this.m_vPotPerMM;
        }
        /// <summary>
        /// 像素转换为毫米
        /// </summary>
        public double convertPttoMmY(double pt)
        {
            // Inverse of convertMmtoPtY: 37.8 px ÷ 3.78 px/mm = 10 mm.
            return pt / this.m_vPotPerMM;
        }
        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="gp">GDI画图对象</param>
        public virtual void Draw(ref Graphics gp)
        {
        }
    }
}
