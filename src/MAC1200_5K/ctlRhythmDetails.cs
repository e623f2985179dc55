/*
 * Displays a recording's leads on a scrollable bitmap, with per-second time labels in a bottom
 * strip and a swappable measurement tool drawn on top. setEcg builds a new clsNormalLayout holding
 * every wave; process runs init for scales, lead names and the status label, then makes the
 * bitmap; choosing a lead through the combo or showLead reaches showLeads, which rebuilds and
 * repaints. The tool in m_tools needs the control's pixel density, scale, drawing area and scroll
 * offsets, so replacing the tool, resizing, scrolling and each mouse press resend what changed,
 * and mouse input reaches the tool only while getProcessFlag is true.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using PUBLIC;
using TOOLS;

namespace MAC1200_5K
{
    /// <summary>
    /// 心电图查看
    /// </summary>
    public class ctlRhythmDetails : ICtlDraw
    {
        #region 控件
        /// <summary>
        /// The selected item names the lead shown and, for the rhythm tool, the wave given to
        /// setCurrentWave; init fills the list, not the designer.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLeadNames;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// This button and btnToolsLine act as a pair: the active tool's button is red and
        /// disabled, the other is enabled with the system colour.
        /// </summary>
        private System.Windows.Forms.Button btnToolsRhythm;
        private System.Windows.Forms.Button btnToolsLine;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 工具
        /// <summary>
        /// 当前绘图工具
        /// </summary>
        private DrawTools m_tools = new RhythmMeasurements();
        /// <summary>
        /// 当前绘图工具类型
        /// </summary>
        private DrawToolsType m_toolstype = DrawToolsType.RhythmMeasurements;
        /// <summary>
        /// 网格颜色
        /// </summary>
        private Color m_gridcolor = Color.HotPink;
        #endregion

        #region 绘图布局
        /// <summary>
        /// Paints the grid over the area above the bottom strip, a label at each whole second
        /// inside the strip, a dashed midline, and every lead named in ShowLeadNames on that
        /// midline.
        /// </summary>
        public class clsNormalLayout : clsDrawLayout
        {

            /// <summary>
            /// Pixel height kept free at the bottom for time labels; it is subtracted from the
            /// height when sizing the grid, placing the midline and telling tools their drawing
            /// area.
            /// </summary>
            public const int BOTTOM_INFO_BAR_HEIGHT = 20;
            /// <summary>
            /// Read by Draw through getDraw; null until showLeads assigns it, and names with no
            /// matching lead are skipped.
            /// </summary>
            private string[] m_sShowLeadNames = null;

            public string[] ShowLeadNames
            {
                get { return this.m_sShowLeadNames; }
                set { this.m_sShowLeadNames = value; }
            }
            /// <summary>
            /// Created by the control's showLead; while it is null, Draw paints no grid.
            /// </summary>
            private IDrawGrid m_bkGrid = null;

            public IDrawGrid BgGrid
            {
                get { return this.m_bkGrid; }
                set { this.m_bkGrid = value; }
            }

            /// <summary>
            /// Also passes the density to the grid, so grid squares and waves use the same
            /// millimetre-to-pixel ratio.
            /// </summary>
            public override void setPotsPerMM(double h, double v)
            {
                base.setPotsPerMM(h, v);
                if (m_bkGrid != null)
                {
                    m_bkGrid.setPotsPerMM(h, v);
                }
            }
            /// <summary>
            /// Also passes speed and gain to the grid, keeping its spacing in step with the waves.
            /// </summary>
            public override void setScale(double user_s, double user_mv, double hdevscale, double vdevscale)
            {
                base.setScale(user_s, user_mv, hdevscale, vdevscale);
                if (m_bkGrid != null)
                {
                    m_bkGrid.setScale(user_s, user_mv, hdevscale, vdevscale);
                }
            }
            /// <summary>
            /// A label goes at each sample index that is a multiple of SampleRate; i / SampleRate
            /// seconds times HScale (mm per second) gives the millimetre offset from iptX.
            /// </summary>
            void DrawBottomInfoBar(int iptX, int iptY, double HPotPerMM, float HScale, int SampleRate, int int16Count, int WaveLenS, ref Graphics gp)
            {
                try
                {
                    for (int i = 0; i < int16Count; i++)
                    {
                        if (i % SampleRate == 0)
                        {
                            // Example: SampleRate 500, i 1500, HScale 250 gives 3 s × 250 = 750
                            // mm, converted and rounded to pixels.
                            float ptOffsetX = (float)Math.Round(convertMmtoPtX((float)i / SampleRate * HScale));
                            float dX = iptX + ptOffsetX;
                            // Integer division, so i 1500 at 500 Hz reads "3秒".
                            string sTime = (i / SampleRate).ToString() + "秒";


                            // Font and brush are made and disposed for each label; a failure ends
                            // the labels but is swallowed, so the waves are still drawn.
                            using (Font f = new Font("宋体", 13))
                            using (SolidBrush brush = new SolidBrush(FgColor))
                                gp.DrawString(sTime, f, brush, new Point((int)dX, iptY));
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// 画图
            /// </summary>
            /// <param name="gp">GDI画图对象</param>
            public override void Draw(ref Graphics gp)
            {
                // Every failure is swallowed; if ShowLeadNames is null the foreach throws and only
                // the grid, labels and midline appear.
                try
                {
                    //draw background grid
                    if (m_bkGrid != null)
                    {
                        m_bkGrid.ptX = 0;
                        m_bkGrid.ptY = 0;
                        m_bkGrid.ptWidth = ptWidth;
                        // The grid stops above the bottom strip so labels are not drawn over grid
                        // lines.
                        m_bkGrid.ptHeight = ptHeight - BOTTOM_INFO_BAR_HEIGHT;
                        m_bkGrid.Draw(ref gp);
                    }

                    //draw leads
                    clsLead firstLead = (clsLead)getFirstDraw(IDraw.DrawType.Lead);
                    // Label timing comes from the first lead; with no leads nothing beyond the
                    // grid is drawn.
                    if (firstLead == null)
                        return;
                    DrawBottomInfoBar(0, (int)ptHeight - BOTTOM_INFO_BAR_HEIGHT, this.HPotPerMM, (float)this.User_S, firstLead.SampleRate, firstLead.Int16Count, firstLead.WaveLenS, ref gp);

                    Pen myPen = new Pen(FgColor, PenWidth);
                    myPen.DashStyle = DashStyle.Dash;
                    // Dashed baseline halfway down the area above the strip, the same height the
                    // leads are placed at.
                    gp.DrawLine(myPen, 0, (int)(ptHeight - BOTTOM_INFO_BAR_HEIGHT) / 2, (int)ptWidth, (int)(ptHeight - BOTTOM_INFO_BAR_HEIGHT) / 2);
                    myPen.Dispose();
                    foreach (string leadname in m_sShowLeadNames)
                    {
                        try
                        {
                            // getDraw gives null for a name not in the layout, such as a combo
                            // name the recording lacks.
                            clsLead lead = (clsLead)getDraw(leadname);
                            if (lead == null)
                                continue;

                            // The pixel midpoint is converted to millimetres because leads are
                            // positioned in mm; every shown lead gets this same origin at the left
                            // edge.
                            int iMmY = (int)convertPttoMmY((int)(ptHeight - BOTTOM_INFO_BAR_HEIGHT) / 2);
                            lead.mmX = 0;
                            lead.mmY = iMmY;
                            lead.Draw(ref gp);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
        public ctlRhythmDetails()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The tool is drawn after the base bitmap so its marks sit over the waves.
        /// </summary>
        protected override void showBitmap(ref Graphics gp)
        {
            base.showBitmap(ref gp);

            if (this.m_tools != null)
            {
                this.m_tools.Draw(ref gp);
            }
        }

        #region 鼠标响应事件

        /// <summary>
        /// Before the press is forwarded the tool gets the current density, scale, area and scroll
        /// offsets, so a measurement started after scrolling or resizing uses current coordinates.
        /// </summary>
        public override void mouseDown(MouseEventArgs e)
        {
            if (!getProcessFlag())
                return;

            if (this.m_tools != null)
            {
                this.m_tools.setPotsPerMM(this.HPotPerMM, this.VPotPerMM);
                // The horizontal device scale is fixed at 1 and the vertical one comes from
                // EcgParse.ReservParam1; every tool setup in this control passes this pair.
                this.m_tools.setScale(this.User_S, this.User_MV, 1, EcgParse.ReservParam1);
                // Here the height leaves out BOTTOM_INFO_BAR_HEIGHT so the tool works over the
                // wave area only.
                this.m_tools.setParams(new Size(this.panelDraw.Width, this.panelDraw.Height - clsNormalLayout.BOTTOM_INFO_BAR_HEIGHT), this.hScrollBar1.Value, this.vScrollBar1.Value);

                this.m_tools.mouseDown(e);
                refreshBitmap();
            }
        }
        /// <summary>
        /// Move and release resend no parameters; they rely on those sent at the last press,
        /// resize, scroll or tool change, and repaint after each event.
        /// </summary>
        public override void mouseMove(MouseEventArgs e)
        {
            if (!getProcessFlag())
                return;

            if (this.m_tools != null)
            {
                this.m_tools.mouseMove(e);
                refreshBitmap();
            }

        }
        public override void mouseUp(MouseEventArgs e)
        {
            if (!getProcessFlag())
                return;

            if (this.m_tools != null)
            {
                this.m_tools.mouseUp(e);
                refreshBitmap();
            }
        }
        #endregion	

        /// <summary>
        /// 定位指定时间处,单位毫秒
        /// </summary>
        /// <param name="ms"></param>
        public void locationMS(int ms)
        {
            // Milliseconds to pixels: seconds × User_S (mm per second) × HPotPerMM. Example: 2000
            // ms at 250 and 4 px/mm gives 2000 px.
            double ptval = (double)ms / 1000 * this.User_S * HPotPerMM;
            // Subtracting the width and adding half of it puts the target at the panel centre:
            // width 610 gives 2000 − 610 + 305 = 1695.
            int iscrollV = (int)Math.Round(ptval) - this.panelDraw.Width + this.panelDraw.Width / 2;

            // ScrollBar.Value throws outside Minimum..Maximum, so the offset is clamped; times
            // near the start give negative values that clamp to Minimum.
            if (iscrollV > hScrollBar1.Maximum)
                iscrollV = hScrollBar1.Maximum;
            else if (iscrollV < hScrollBar1.Minimum)
                iscrollV = hScrollBar1.Minimum;
            hScrollBar1.Value = iscrollV;
        }

        /// <summary>
        /// 显示指定导联数据
        /// </summary>
        /// <param name="leadname"></param>
        public void showLead(string leadname)
        {
            // FindString matches by prefix, ignoring case, so "V" selects V1; a name matching
            // nothing leaves the view unchanged.
            int comboindex = this.cmbLeadNames.FindString(leadname);
            if (comboindex < 0)
                return;
            this.cmbLeadNames.SelectedIndex = comboindex;
            // Setting SelectedIndex to the index already selected raises no SelectedIndexChanged;
            // init leaves index 0 selected, so the handler is called directly.
            if (comboindex == 0)
            {
                this.cmbLeadNames_SelectedIndexChanged(null, null);
            }

            if (this.m_tools != null)
            {
                // Each call gives the tool a new Graphics for the panel's window and sends the
                // same scale and area values as elsewhere, plus the recording.
                this.m_tools.GP = Graphics.FromHwnd(this.PanelDraw.Handle);
                this.m_tools.setPotsPerMM(this.HPotPerMM, this.VPotPerMM);
                this.m_tools.setScale(this.User_S, this.User_MV, 1, EcgParse.ReservParam1);
                this.m_tools.setParams(new Size(this.panelDraw.Width, this.panelDraw.Height - clsNormalLayout.BOTTOM_INFO_BAR_HEIGHT), this.hScrollBar1.Value, this.vScrollBar1.Value);
                this.m_tools.setEcg(this.EcgParse);
                // Looked up by the name as passed, not by the matched combo item.
                clsLead lead = (clsLead)this.DrawLayout.getDraw(leadname);
                // The grid is created only here, and only while a tool exists, using the colour
                // last given to setgridcolor; it replaces any earlier grid.
                this.m_tools.setCurrentWave(lead);

                ((clsNormalLayout)this.DrawLayout).BgGrid = new clsDrawGridMM();
                ((clsNormalLayout)this.DrawLayout).BgGrid.FgColor = this.m_gridcolor;
            }
        }
        /// <summary>
        /// 显示全导联
        /// </summary>
        public void showTotalLead()
        {
            // Copies every combo entry, after init the twelve standard names, and shows them all;
            // with an empty combo showLeads ignores the call.
            string[] leadnames = new string[this.cmbLeadNames.Items.Count];
            this.cmbLeadNames.Items.CopyTo(leadnames, 0);
            showLeads(leadnames);
        }
        /// <summary>
        /// 横向滚动事件处理过程
        /// </summary>
        public override void EventHScroll()
        {
            // The new horizontal offset is passed on so times the tool derives from positions
            // follow the scrolled view.
            base.EventHScroll();
            if (this.m_tools != null)
            {
                this.m_tools.setParams(new Size(this.panelDraw.Width, this.panelDraw.Height - clsNormalLayout.BOTTOM_INFO_BAR_HEIGHT), this.hScrollBar1.Value, this.vScrollBar1.Value);
            }
        }
        /// <summary>
        /// 窗口大小改变事件处理方法
        /// </summary>
        public override void resized()
        {
            // Any failure is swallowed, leaving the previous bitmap in place.
            try
            {
                if (this.m_tools != null)
                {
                    this.m_tools.GP = Graphics.FromHwnd(this.PanelDraw.Handle);
                    this.m_tools.setPotsPerMM(this.HPotPerMM, this.VPotPerMM);
                    this.m_tools.setScale(this.User_S, this.User_MV, 1, EcgParse.ReservParam1);
                    this.m_tools.setParams(new Size(this.panelDraw.Width, this.panelDraw.Height - clsNormalLayout.BOTTOM_INFO_BAR_HEIGHT), this.hScrollBar1.Value, this.vScrollBar1.Value);
                    this.m_tools.setEcg(this.EcgParse);
                }

                // 800 is used only when the recording has no first wave; otherwise width comes
                // from its length, and the height argument is ignored.
                this.BmpWidth = this.calcBitmapWidth(800);
                this.BmpHeight = this.calcBitmapHeight(600);
                remakeBitmap();
                base.resized();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 设置导联显示
        /// </summary>
        /// <param name="leadnames">导联名称数组</param>
        void showLeads(string[] leadnames)
        {
            // A null or empty array keeps the leads already shown.
            if (leadnames == null || leadnames.Length <= 0)
                return;
            ((clsNormalLayout)DrawLayout).ShowLeadNames = leadnames;

            // The bitmap is rebuilt for the new lead set before being shown.
            remakeBitmap();
            refreshBitmap();
        }

        /// <summary>
        /// 设置XML格式压缩心电图文档对象
        /// </summary>
        /// <param name="objecg">XML格式压缩心电图文档对象</param>
        public override void setEcg(IParse objecg)
        {
            // The base call comes first so EcgParse holds the new recording before waves are read
            // from it.
            base.setEcg(objecg);
            // A new layout replaces the old one, dropping earlier leads and grid; its
            // ShowLeadNames stays null until showLeads.
            clsNormalLayout layout = new clsNormalLayout();
            DrawLayout = layout;

            // Waves are read by zero-based index 0..WaveCount − 1; the cast needs EcgParse to be a
            // clsParse, otherwise InvalidCastException.
            for (int i = 1; i <= ((clsParse)EcgParse).WaveCount; i++)
            {
                clsLead lead = ((clsParse)EcgParse).getBigWave(i - 1);
                DrawLayout.addDraw(lead);
            }
        }
        /// <summary>
        /// init appends names without clearing, so emptying the list here keeps a later init from
        /// adding a second set.
        /// </summary>
        public override void clear()
        {
            base.clear();
            cmbLeadNames.Items.Clear();
        }
        public override void init()
        {
            base.init();
            // Reset on every init: 250 for speed and 50 for gain, shown as mm/s and mm/mv, and
            // also used by calcBitmapWidth.
            User_S = 250f;
            User_MV = 50f;

            //init contrl
            try
            {

                // Leads are found in the layout by these names, so waves must carry them to be
                // shown.
                string[] leadnames = { "I", "II", "III", "aVR", "aVL", "aVF", "V1", "V2", "V3", "V4", "V5", "V6" };
                foreach (string leadname in leadnames)
                {
                    cmbLeadNames.Items.Add(leadname);
                }
                cmbLeadNames.SelectedIndex = 0;

                clsLead firstlead = (clsLead)DrawLayout.getFirstDraw(IDraw.DrawType.Lead);
                if (firstlead != null)
                {
                    // Uses WaveLenSWithFloat, while bitmap width and time labels use WaveLenS.
                    label2.Text = "导联长度:" + firstlead.WaveLenSWithFloat.ToString() + "秒 " + "走速:" + User_S.ToString() + "mm/s " + "增益:" + User_MV.ToString() + "mm/mv";

                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// base.process must succeed; init resets the scales before makeBitmap so the width matches
        /// them, and the tool is set up only while the process flag holds.
        /// </summary>
        public override bool process()
        {
            if (!base.process())
                return false;

            init();
            Bmp = null;
            makeBitmap(BmpWidth, BmpHeight);
            if (this.getProcessFlag())
            {
                refreshBitmap();
                if (this.m_tools != null)
                {
                    this.m_tools.GP = Graphics.FromHwnd(this.PanelDraw.Handle);
                    this.m_tools.setPotsPerMM(this.HPotPerMM, this.VPotPerMM);
                    this.m_tools.setScale(this.User_S, this.User_MV, 1, EcgParse.ReservParam1);
                    this.m_tools.setParams(new Size(this.panelDraw.Width, this.panelDraw.Height), this.hScrollBar1.Value, this.vScrollBar1.Value);
                    this.m_tools.setEcg(this.EcgParse);
                }
                return true;
            }
            else
                return false;


        }

        /// <summary>
        /// 设置网格颜色
        /// </summary>
        /// <param name="color"></param>
        public void setgridcolor(Color color)
        {
            // Only stored; it takes effect when showLead next creates a grid and is not passed to
            // the tool.
            this.m_gridcolor = color;
        }

        /// <summary>
        /// 获得绘图高度
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        public override int calcBitmapHeight(int height)
        {
            // The argument is ignored: panel height less 4 pixels.
            return this.PanelDraw.Height - 4;
        }
        /// <summary>
        /// 获得绘图宽度
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public override int calcBitmapWidth(int width)
        {
            // Needs EcgParse to be a clsParse; the argument is returned only when there is no
            // first wave.
            clsLead firstLead = ((clsParse)EcgParse).getBigWave(0);
            if (firstLead == null)
                return width;

            // Example: 10 s at 250 mm/s and 4 px/mm gives 10000 px.
            return (int)Math.Round(User_S * firstLead.WaveLenS * HPotPerMM);

        }
        /// <summary>
        /// 导联下拉框改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbLeadNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selections made before the process flag is set are ignored.
                if (!getProcessFlag())
                    return;
                // With SelectedIndex −1 the Items lookup throws, and the catch swallows it.
                string[] leadnames = new string[] { cmbLeadNames.Items[cmbLeadNames.SelectedIndex].ToString() };
                showLeads(leadnames);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 当单击Line工具按钮处理过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToolsLine_Click(object sender, EventArgs e)
        {
            // A new tool starts without scale or recording, so it is fully configured below; no
            // current wave is given to the line tool.
            this.m_tools = new TOOLS.LineMeasurements();
            this.m_toolstype = TOOLS.DrawToolsType.LineMeasurements;
            btnToolsLine.BackColor = Color.Red;
            this.btnToolsLine.Enabled = false;
            btnToolsRhythm.BackColor = SystemColors.Control;
            this.btnToolsRhythm.Enabled = true;
            if (this.m_tools != null)
            {
                this.m_tools.GP = Graphics.FromHwnd(this.PanelDraw.Handle);
                this.m_tools.setPotsPerMM(this.HPotPerMM, this.VPotPerMM);
                this.m_tools.setScale(this.User_S, this.User_MV, 1, EcgParse.ReservParam1);
                this.m_tools.setParams(new Size(this.panelDraw.Width, this.panelDraw.Height - clsNormalLayout.BOTTOM_INFO_BAR_HEIGHT), this.hScrollBar1.Value, this.vScrollBar1.Value);
                this.m_tools.setEcg(this.EcgParse);
            }
        }
        /// <summary>
        /// 当单击RhythmMeasurements工具按钮处理过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToolsRhythm_Click(object sender, EventArgs e)
        {
            // Configured like the line tool, and also given the wave of the lead selected in the
            // combo.
            this.m_tools = new TOOLS.RhythmMeasurements();
            this.m_toolstype = TOOLS.DrawToolsType.RhythmMeasurements;
            btnToolsRhythm.BackColor = Color.Red;
            this.btnToolsRhythm.Enabled = false;
            btnToolsLine.BackColor = SystemColors.Control;
            this.btnToolsLine.Enabled = true;
            if (this.m_tools != null)
            {
                this.m_tools.GP = Graphics.FromHwnd(this.PanelDraw.Handle);
                this.m_tools.setPotsPerMM(this.HPotPerMM, this.VPotPerMM);
                this.m_tools.setScale(this.User_S, this.User_MV, 1, EcgParse.ReservParam1);
                this.m_tools.setParams(new Size(this.panelDraw.Width, this.panelDraw.Height - clsNormalLayout.BOTTOM_INFO_BAR_HEIGHT), this.hScrollBar1.Value, this.vScrollBar1.Value);
                this.m_tools.setEcg(this.EcgParse);
                // Needs a selected combo item; with none the Items lookup throws, and nothing here
                // catches it.
                clsLead lead = (clsLead)this.DrawLayout.getDraw(this.cmbLeadNames.Items[this.cmbLeadNames.SelectedIndex].ToString());
                this.m_tools.setCurrentWave(lead);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container owns imageList1, so disposing it releases the button images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// The rhythm button starts red and disabled, matching the RhythmMeasurements tool m_tools
        /// starts with, and the combo starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlRhythmDetails));
            this.cmbLeadNames = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnToolsRhythm = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnToolsLine = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDraw
            // 
            this.panelDraw.Size = new System.Drawing.Size(610, 320);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(614, 324);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(0, 361);
            this.hScrollBar1.Size = new System.Drawing.Size(630, 17);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbLeadNames);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Size = new System.Drawing.Size(630, 37);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(614, 37);
            this.vScrollBar1.Size = new System.Drawing.Size(16, 324);
            // 
            // cmbLeadNames
            // 
            this.cmbLeadNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeadNames.Enabled = false;
            this.cmbLeadNames.FormattingEnabled = true;
            this.cmbLeadNames.Location = new System.Drawing.Point(42, 11);
            this.cmbLeadNames.Name = "cmbLeadNames";
            this.cmbLeadNames.Size = new System.Drawing.Size(72, 20);
            this.cmbLeadNames.TabIndex = 3;
            this.cmbLeadNames.SelectedIndexChanged += new System.EventHandler(this.cmbLeadNames_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "显示";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(334, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 18);
            this.label2.TabIndex = 5;
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnToolsRhythm);
            this.panel2.Controls.Add(this.btnToolsLine);
            this.panel2.Location = new System.Drawing.Point(128, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(93, 27);
            this.panel2.TabIndex = 7;
            // 
            // btnToolsRhythm
            // 
            this.btnToolsRhythm.BackColor = System.Drawing.Color.Red;
            this.btnToolsRhythm.Enabled = false;
            this.btnToolsRhythm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolsRhythm.ImageIndex = 1;
            this.btnToolsRhythm.ImageList = this.imageList1;
            this.btnToolsRhythm.Location = new System.Drawing.Point(37, 1);
            this.btnToolsRhythm.Name = "btnToolsRhythm";
            this.btnToolsRhythm.Size = new System.Drawing.Size(27, 25);
            this.btnToolsRhythm.TabIndex = 1;
            this.btnToolsRhythm.UseVisualStyleBackColor = false;
            this.btnToolsRhythm.Click += new System.EventHandler(this.btnToolsRhythm_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LineMeasure.ico");
            this.imageList1.Images.SetKeyName(1, "RhythmMeasure.ico");
            // 
            // btnToolsLine
            // 
            this.btnToolsLine.BackColor = System.Drawing.SystemColors.Control;
            this.btnToolsLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolsLine.ImageIndex = 0;
            this.btnToolsLine.ImageList = this.imageList1;
            this.btnToolsLine.Location = new System.Drawing.Point(3, 1);
            this.btnToolsLine.Name = "btnToolsLine";
            this.btnToolsLine.Size = new System.Drawing.Size(27, 25);
            this.btnToolsLine.TabIndex = 0;
            this.btnToolsLine.UseVisualStyleBackColor = false;
            this.btnToolsLine.Click += new System.EventHandler(this.btnToolsLine_Click);
            // 
            // ctlRhythmDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ctlRhythmDetails";
            this.Size = new System.Drawing.Size(630, 378);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
