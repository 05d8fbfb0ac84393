/*
 * Shows a 24-pixel channel status dot: a circle filled with the current colour, with a white tick
 * or cross over it in default mode and a plain fill otherwise. Clicking toggles selection, and
 * hovering sets the tooltip to the mark, which is not drawn on the control itself. Each paint
 * renders into an offscreen bitmap and copies it onto the control with CreateGraphics. The click
 * and mouse handlers repaint at once by calling OnPaint(null).
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace WaveForm
{
    public partial class ChannelStatus : UserControl
    {
        /// <summary>
        /// Meaningful only while bSelect is true after a click.
        /// </summary>
        private Color prevColor;

        // 信道号
        private String mark = "TK0";
        /// <summary>
        /// Shown only as the tooltip text.
        /// </summary>
        public String Mark
        {
            get { return mark; }
            set
            {
                mark = value;
            }
        }

        // 鼠标选中状态
        private bool bSelect = false;
        public bool BSelect
        {
            get { return bSelect; }
            set { bSelect = value; }
        }

        // 颜色填充
        private Color setColor = Color.Green;
        public Color SetColor
        {
            get { return setColor; }
            set
            {
                this.setColor = value;
            }
        }

        // 单极Or双极信号
        private bool bRight = false;
        /// <summary>
        /// True draws a tick, false a cross; read only when BDefault is true.
        /// </summary>
        public bool BRight
        {
            get { return bRight; }
            set
            {
                this.bRight = value;                               
            }
        }

        // 默认Or特殊信号
        private bool bDefault = true;
        /// <summary>
        /// False draws the fill alone, with neither tick nor cross.
        /// </summary>
        public bool BDefault
        {
            get { return bDefault; }
            set
            {
                this.bDefault = value;
            }
        }

        public ChannelStatus()
        {
            InitializeComponent();
        }

        /*画圆形*/
        public void DrawCircle()
        {
            try
            {
                Image img = new Bitmap(24, 24);
                Graphics g = Graphics.FromImage(img);
                g.Clear(Color.White);
                Pen LPen = new Pen(Color.White, 3);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Brush brush = new SolidBrush(setColor);
                // Three points joined as a tick: down from (6, 12) to (12, 18), then up to (18,
                // 6).
                Point[] pLines = new Point[3];
                pLines[0] = new Point(6, 12);
                pLines[1] = new Point(12, 18);
                pLines[2] = new Point(18, 6);

                // This diagonal and the next one, from (6, 18) to (18, 6), cross at the centre
                // (12, 12).
                Point[] pUpLines = new Point[2];
                pUpLines[0] = new Point(6, 6);
                pUpLines[1] = new Point(18, 18);

                Point[] pDownLines = new Point[2];
                pDownLines[0] = new Point(6, 18);
                pDownLines[1] = new Point(18, 6);
                
                if (!bDefault)
                {
                    g.FillEllipse(new SolidBrush(setColor), 0, 0, 23, 23);                    
                }
                else
                {
                    g.FillEllipse(brush, 0, 0, 23, 23);
                    if (bRight)
                        g.DrawLines(LPen, pLines);
                    else
                    {
                        g.DrawLines(LPen, pUpLines);
                        g.DrawLines(LPen, pDownLines);
                    }
                }

                g.Dispose();
                g = this.CreateGraphics();
                g.DrawImage(img, new Point(0, 0));
                g.Dispose();
            }
            catch (System.Exception ex) { }
        }

        private void Channel_Paint(object sender, PaintEventArgs e)
        {
            DrawCircle();
        }

        private void Channel_Click(object sender, EventArgs e)
        {
            // Selecting fills yellow and deselecting restores the earlier fill, toggling bSelect;
            // the colour in use before selecting is saved in prevColor.
            if (bSelect)
            {
                setColor = prevColor;
                bSelect = false;
            }
            else
            {
                prevColor = setColor;
               setColor = Color.Yellow;
                bSelect = true;
            }
            this.OnPaint(null); 
        }

        private void Channel_MouseMove(object sender, MouseEventArgs e)
        {
            // Set on every move, so a mark changed after creation shows up in the tooltip.
            toolTip_Mark.SetToolTip(this, mark);
            this.OnPaint(null);
        }

        private void Channel_MouseLeave(object sender, EventArgs e)
        {
            // Only repaints; unlike Channel, leaving here does not change the selection.
            this.OnPaint(null);
        }
    }
}
