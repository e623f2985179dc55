/*
 * Base user control for ECG drawing: it builds a scrollable white panel, renders into an
 * off-screen bitmap and paints a scrolled window of that bitmap. A subclass sets EcgParse (through
 * setEcg) and DrawLayout, then calls process, which succeeds only once both are present, and can
 * then call makeBitmap or remakeBitmap. makeBitmap pushes screen pixels per millimetre, speed,
 * gain and the ECG's microvolts per sample unit into the layout before asking it to draw. Paint,
 * mouse and horizontal scroll events on the drawing panel go to overridable methods, and resizing
 * recomputes the scroll range and repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PUBLIC
{
    /// <summary>
    /// 心电图绘图控件基类
    /// </summary>
    public class ICtlDraw : UserControl
    {
        #region 控件
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panelDraw;
        protected System.Windows.Forms.HScrollBar hScrollBar1;
        protected System.Windows.Forms.VScrollBar vScrollBar1;
        #endregion

        /// <summary>
        /// Both m_ecgParse and m_drawLayout must be set before process reports success or
        /// makeBitmap can run.
        /// </summary>
        private IParse m_ecgParse = null;
        private clsDrawLayout m_drawLayout = null;
        /// <summary>
        /// Off-screen image with the whole rendering; replaced on each makeBitmap with the old one
        /// disposed, and dropped by clear.
        /// </summary>
        private Bitmap m_bmp = null;
        /// <summary>
        /// Last size given to makeBitmap; remakeBitmap feeds it back through the calc hooks.
        /// </summary>
        private int m_bmpWidth = 800;
        private int m_bmpHeight = 600;
        /// <summary>
        /// Screen pixels per millimetre, measured from the desktop DPI in the constructor; 1 is
        /// only the value before that.
        /// </summary>
        private double m_hPotPerMM = 1;
        private double m_vPotPerMM = 1;
        /// <summary>
        /// Defaults of 25 mm/s and 10 mm/mV, handed to the layout on every makeBitmap.
        /// </summary>
        private double m_user_s = 25;
        private double m_user_mv = 10;
        /// <summary>
        /// 处理完成标志
        /// </summary>
        private bool m_bProcess = false;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ICtlDraw()
        {
            // A Graphics for the null window handle reports screen DPI; dividing by 25.4 mm per
            // inch gives pixels per mm, e.g. 96 DPI → about 3.78.
            using (Graphics gp = Graphics.FromHwnd(IntPtr.Zero))
            {
                this.m_hPotPerMM = gp.DpiX / 25.4;
                this.m_vPotPerMM = gp.DpiY / 25.4;
            }
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDraw = new System.Windows.Forms.Panel();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panelDraw);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panelDraw.BackColor = System.Drawing.Color.White;
            this.panelDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDraw.Name = "panelDraw";
            // Paint shows the bitmap shifted by the scroll positions; mouse events reach the
            // overridable handlers with panel-relative coordinates.
            this.panelDraw.Paint += (s, e) => { Graphics gp = e.Graphics; showBitmap(ref gp); };
            this.panelDraw.MouseDown += (s, e) => mouseDown(e);
            this.panelDraw.MouseMove += (s, e) => mouseMove(e);
            this.panelDraw.MouseUp += (s, e) => mouseUp(e);
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Name = "hScrollBar1";
            // Moving the horizontal bar repaints through EventHScroll.
            this.hScrollBar1.ValueChanged += (s, e) => EventHScroll();
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Name = "vScrollBar1";
            // The fill panel is added first, so docking, which works from the last added control
            // back, places the group box, horizontal bar and vertical bar before panel1 takes what
            // remains.
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.groupBox1);
            this.ResumeLayout(false);
        }

        #region 属性
        public Panel PanelDraw
        {
            get { return this.panelDraw; }
        }
        /// <summary>
        /// 心电图解析对象
        /// </summary>
        public IParse EcgParse
        {
            get { return this.m_ecgParse; }
            set { this.m_ecgParse = value; }
        }
        /// <summary>
        /// 绘图布局
        /// </summary>
        public clsDrawLayout DrawLayout
        {
            get { return this.m_drawLayout; }
            set { this.m_drawLayout = value; }
        }
        /// <summary>
        /// 绘图位图
        /// </summary>
        public Bitmap Bmp
        {
            get { return this.m_bmp; }
            set { this.m_bmp = value; }
        }
        public int BmpWidth
        {
            get { return this.m_bmpWidth; }
            set { this.m_bmpWidth = value; }
        }
        public int BmpHeight
        {
            get { return this.m_bmpHeight; }
            set { this.m_bmpHeight = value; }
        }
        /// <summary>
        /// 屏幕每毫米像素数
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
            set { this.m_user_s = value; }
        }
        /// <summary>
        /// 增益，mm/mv
        /// </summary>
        public double User_MV
        {
            get { return this.m_user_mv; }
            set { this.m_user_mv = value; }
        }
        #endregion

        /// <summary>
        /// 设置心电图对象
        /// </summary>
        public virtual void setEcg(IParse objecg)
        {
            // Clearing first resets the processed flag and drops the bitmap, so remakeBitmap does
            // nothing until process succeeds for the new ECG.
            clear();
            this.m_ecgParse = objecg;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void init()
        {
        }
        /// <summary>
        /// 清除
        /// </summary>
        public virtual void clear()
        {
            this.m_bProcess = false;
            this.m_bmp = null;
        }
        /// <summary>
        /// 处理，心电图和布局都已设置时返回true
        /// </summary>
        public virtual bool process()
        {
            // When either is missing the flag is left untouched, so after setEcg or clear it stays
            // false.
            if (this.m_ecgParse == null || this.m_drawLayout == null)
                return false;
            this.m_bProcess = true;
            return true;
        }
        public bool getProcessFlag()
        {
            return this.m_bProcess;
        }

        #region 位图
        /// <summary>
        /// 获得绘图宽度
        /// </summary>
        public virtual int calcBitmapWidth(int width)
        {
            // Identity hooks: the base keeps the requested size, and overrides can derive a
            // different bitmap size.
            return width;
        }
        /// <summary>
        /// 获得绘图高度
        /// </summary>
        public virtual int calcBitmapHeight(int height)
        {
            return height;
        }
        /// <summary>
        /// 生成位图并画布局
        /// </summary>
        public void makeBitmap(int width, int height)
        {
            // Sizes are recorded before drawing so setScrollRange and a later remakeBitmap use
            // them.
            this.m_bmpWidth = width;
            this.m_bmpHeight = height;
            if (this.m_bmp != null)
                this.m_bmp.Dispose();
            // The Bitmap constructor rejects zero or negative sizes, so callers must pass at least
            // 1×1.
            this.m_bmp = new Bitmap(width, height);
            Graphics gp = Graphics.FromImage(this.m_bmp);
            gp.Clear(Color.White);
            // DrawLayout and EcgParse are used here without checks, so both must already be set.
            this.m_drawLayout.ptWidth = width;
            this.m_drawLayout.ptHeight = height;
            // Density and scale reach the layout, and through it every child, before Draw;
            // ReservParam1 becomes the vertical device scale in microvolts per sample unit, and
            // the horizontal device scale is fixed at 1.
            this.m_drawLayout.setPotsPerMM(this.m_hPotPerMM, this.m_vPotPerMM);
            this.m_drawLayout.setScale(this.m_user_s, this.m_user_mv, 1, this.m_ecgParse.ReservParam1);
            // The layout draws into the bitmap, not the screen; the panel shows the result on its
            // next paint.
            this.m_drawLayout.Draw(ref gp);
            gp.Dispose();
            // The scroll range is refreshed after every rebuild because the bitmap size may have
            // changed.
            setScrollRange();
        }
        /// <summary>
        /// 按计算的大小重新生成位图
        /// </summary>
        public void remakeBitmap()
        {
            // Skips until process has succeeded, which has checked that EcgParse and DrawLayout
            // are set.
            if (!this.m_bProcess)
                return;
            makeBitmap(calcBitmapWidth(this.m_bmpWidth), calcBitmapHeight(this.m_bmpHeight));
        }
        /// <summary>
        /// 刷新显示
        /// </summary>
        public void refreshBitmap()
        {
            // Invalidate only queues a repaint; the Paint handler then calls showBitmap.
            this.panelDraw.Invalidate();
        }
        /// <summary>
        /// 显示位图，按滚动条位置平移
        /// </summary>
        protected virtual void showBitmap(ref Graphics gp)
        {
            // Negative offsets slide the bitmap left and up, so bitmap column hScrollBar1.Value
            // lands at panel x 0; nothing is drawn before a bitmap exists.
            if (this.m_bmp != null)
                gp.DrawImageUnscaled(this.m_bmp, -this.hScrollBar1.Value, -this.vScrollBar1.Value);
        }
        /// <summary>
        /// 滚动范围覆盖整个位图
        /// </summary>
        private void setScrollRange()
        {
            // With Maximum = size − 1 and LargeChange = visible size, the highest reachable Value
            // is size − visible, so the last screen ends at the bitmap edge, e.g. bitmap 1890
            // wide, panel 600 → Maximum 1889, Value up to 1290. Max(…, 0) and Max(…, 1) keep the
            // values valid while the bitmap or panel has no size.
            this.hScrollBar1.Maximum = Math.Max(this.m_bmpWidth - 1, 0);
            this.hScrollBar1.LargeChange = Math.Max(this.panelDraw.Width, 1);
            this.vScrollBar1.Maximum = Math.Max(this.m_bmpHeight - 1, 0);
            this.vScrollBar1.LargeChange = Math.Max(this.panelDraw.Height, 1);
        }
        #endregion

        #region 事件
        /// <summary>
        /// Empty hooks; overrides receive panel-relative mouse events from panelDraw.
        /// </summary>
        public virtual void mouseDown(MouseEventArgs e)
        {
        }
        public virtual void mouseMove(MouseEventArgs e)
        {
        }
        public virtual void mouseUp(MouseEventArgs e)
        {
        }
        /// <summary>
        /// 横向滚动事件处理过程
        /// </summary>
        public virtual void EventHScroll()
        {
            refreshBitmap();
        }
        /// <summary>
        /// 窗口大小改变事件处理方法
        /// </summary>
        public virtual void resized()
        {
            // A new panel size changes LargeChange, so the range is recomputed before repainting.
            setScrollRange();
            refreshBitmap();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // First layout pass: the scroll range is set once the control is loaded.
            resized();
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resize can be raised before the handle exists; those calls are skipped, and OnLoad
            // covers the first layout.
            if (this.IsHandleCreated)
                resized();
        }
        #endregion
    }
}
