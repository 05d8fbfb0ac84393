/*
 * Draws a status dot 34 pixels tall: the mark is written in a 7-point font along the top, and the
 * 24-pixel circle with its tick or cross sits 10 pixels lower. Every line point is therefore the
 * ChannelStatus one moved down by 10. Hovering sets bSelect, which DrawCircle does not read, and
 * clicking does nothing. Drawing goes through an offscreen bitmap copied onto the control with
 * CreateGraphics.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace WaveForm
{
    public partial class ChannelStatusEx : UserControl
    {
        // 信道号
        private String mark = "TK32";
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
        /// True draws a tick, false a cross, only in default mode.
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
        public bool BDefault
        {
            get { return bDefault; }
            set
            {
                this.bDefault = value;
            }
        }

        public ChannelStatusEx()
        {
            InitializeComponent();
        }

        /*画圆形*/
        public void DrawCircle()
        {
            try
            {
                Image img = new Bitmap(24, 34);
                Graphics g = Graphics.FromImage(img);
                g.Clear(Color.White);
                Pen LPen = new Pen(Color.White, 3);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Brush brush = new SolidBrush(setColor);
                // Tick from (6, 22) to (12, 28) and up to (18, 16): the ChannelStatus tick shifted
                // down 10 pixels.
                Point[] pLines = new Point[3];
                pLines[0] = new Point(6, 22);
                pLines[1] = new Point(12, 28);
                pLines[2] = new Point(18, 16);

                Point[] pUpLines = new Point[2];
                pUpLines[0] = new Point(6, 16);
                pUpLines[1] = new Point(18, 28);

                Point[] pDownLines = new Point[2];
                pDownLines[0] = new Point(6, 28);
                pDownLines[1] = new Point(18, 16);


                // The text is drawn before the circle, so where the two overlap the circle covers
                // it.
                g.DrawString(mark, new Font("Arial", 7, FontStyle.Regular), Brushes.Black, new Point(0,0));
                if (!bDefault)
                {
                    // Non-default mode always fills green, whatever SetColor holds.
                    g.FillEllipse(new SolidBrush(Color.Green), 0, 10, 23, 23);
                }
                else
                {
                    g.FillEllipse(brush, 0, 10, 23, 23);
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
                // The 24 by 34 bitmap fills the whole control at its default size.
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
        }

        private void Channel_MouseMove(object sender, MouseEventArgs e)
        {
            // OnPaint(null) raises Paint, whose handler ignores its arguments and redraws.
            bSelect = true;           
            this.OnPaint(null);
        }

        private void Channel_MouseLeave(object sender, EventArgs e)
        {
            bSelect = false;          
            this.OnPaint(null);
        }
    }
}
