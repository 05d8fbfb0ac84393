/*
 * Shows one channel as a clickable control painted in one of two styles chosen by SetDrawStyle: a
 * coloured circle with the mark written in it, or an up or down button image picked by SetStatus.
 * The button image is shown through the child picture box, whose own Paint handler writes the mark
 * over it. Circle drawing goes to an offscreen bitmap that is then copied onto the control with
 * CreateGraphics. Hovering sets bSelect and repaints at once by calling OnPaint(null), which
 * enlarges the circle. The property setters only store values, so a change shows at the next paint
 * or mouse event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WaveForm
{
    public partial class Channel : UserControl
    {
        /// <summary>
        /// Both images are read from the resource folder beside the executable when the control is
        /// created, so the files must exist there or construction fails before InitializeComponent
        /// runs. They are kept as 32-bit copies: Mono's GDI+ draws no 24-bit (JPEG) image on screen.
        /// </summary>
        public Image imgup = new Bitmap(Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "btup5.jpg")));
        /// <summary>
        /// Used in place of imgup whenever bDownStatus is true.
        /// </summary>
        public Image imgdown = new Bitmap(Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "btdown1.jpg")));
        private TextBox tb = new TextBox();

        // 信道号
        private String mark = "TK0";
        /// <summary>
        /// A three-character mark gets a different text offset from every other length; see
        /// DrawCircle.
        /// </summary>
        public String Mark
        {
            get { return mark; }
            set 
            {
                mark = value;
            }
        }

        // 按钮状态：按下 or 抬起
        private bool bDownStatus = false;
        /// <summary>
        /// Picks imgdown over imgup in both button drawing methods.
        /// </summary>
        public bool SetStatus
        {
            get { return bDownStatus; }
            set
            {
                this.bDownStatus = value;
            }
        }

        // 按钮绘制风格：正常按钮 or 方块信号显示
        private bool bIsDrawButton = false;
        /// <summary>
        /// True shows the button image; false paints the circle and hides the picture box.
        /// </summary>
        public bool SetDrawStyle
        {
            get { return bIsDrawButton; }
            set
            {
                this.bIsDrawButton = value;
            }
        }

        // 鼠标选中状态
        private bool bSelect = false;
        /// <summary>
        /// Also set by the hover handlers, so a value set here holds only until the mouse next
        /// moves over or leaves the control.
        /// </summary>
        public bool BSelect
        {
            get { return bSelect; }
            set {bSelect = value;}
        }

        // 颜色填充
        private Color setColor = Color.Green;
        /// <summary>
        /// Fill colour for the circle style only.
        /// </summary>
        public Color SetColor
        {
            get { return setColor; }
            set 
            {
                this.setColor = value;
            }
        }

        public Channel()
        {
            InitializeComponent();
        }

        /*画圆形*/
        public void DrawCircle()
        {
            try
            {
                Image img = new Bitmap(50, 50);
                Graphics g = Graphics.FromImage(img);
                g.Clear(Color.White);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Brush brush = new SolidBrush(setColor);

                // Hovered, the circle spans the whole bitmap with diameter 49; otherwise it is 40
                // across at offset 5, leaving a 5-pixel white ring.
                if (bSelect)
                {
                    g.FillEllipse(brush, 0, 0, 49, 49);
                }
                else
                {
                    g.FillEllipse(brush, 5, 5, 40, 40);
                }

                Point ptDis;
                // A three-character mark such as the default "TK0" starts at (15, 20); any other
                // length, for example "TK12", starts 3 pixels further left and 1 higher.
                if (mark.Length == 3)
                {
                    ptDis = new Point(15, 20);
                }
                else
                {
                    ptDis = new Point(12, 19);
                }
                g.DrawString(mark, new Font("Arial", 8, FontStyle.Regular), Brushes.Black, ptDis);

                g.Dispose();
                // The finished bitmap is copied onto the control's surface at its top-left corner.
                g = this.CreateGraphics();
                g.DrawImage(img, new Point(0, 0));
                g.Dispose();
            }
            catch (System.Exception ex) { }

        }

        /*画通道按钮信号*/
        public void DrawButton2()
        {
            try
            {
                Image img = null;
                // img is the field's own bitmap, not a copy, so the mark drawn below is written
                // into imgup or imgdown itself.
                if (bDownStatus)
                    img = imgdown;
                else
                    img = imgup;

                Graphics g = Graphics.FromImage(img);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (bDownStatus)
                    g.DrawImage(imgdown, new Point(0, 0));
                else
                    g.DrawImage(imgup, new Point(0, 0));

                Point ptDis;
                if (mark.Length == 3)
                {
                    ptDis = new Point(15, 20);
                }
                else
                {
                    ptDis = new Point(12, 19);
                }
                g.DrawString(mark, new Font("Arial", 8, FontStyle.Regular), Brushes.Black, ptDis);

                g.Dispose();
                g = this.CreateGraphics();
                g.DrawImage(img, new Point(0, 0));
                g.Dispose();
            }
            catch (System.Exception ex) { }
            
        }

        public void DrawButton()
        {
            try
            {
                Image img = null;
                if (bDownStatus)
                    img = imgdown;
                else
                    img = imgup;

                // Only the image is set here; the mark is added by pictureBox1_Paint whenever the
                // picture box repaints.
                this.pictureBox1.Image = img;
            }
            catch (Exception ex) { }
        }
        private void Channel_Paint(object sender, PaintEventArgs e)
        {
            if (bIsDrawButton)
                DrawButton();
            else
            {
                // Hidden so the picture box, which covers most of the control, does not hide the
                // circle drawn beneath it.
                pictureBox1.Visible = false;
                DrawCircle();
            }
        }

        private void Channel_Click(object sender, EventArgs e)
        {
            
        }

        private void Channel_MouseMove(object sender, MouseEventArgs e)
        {           
            // OnPaint(null) raises Paint with null arguments; Channel_Paint ignores them and
            // redraws through CreateGraphics.
            bSelect = true;
            this.OnPaint(null);
        }

        private void Channel_MouseLeave(object sender, EventArgs e)
        {
            bSelect = false;
            this.OnPaint(null);                   
        }

        /// <summary>
        /// Uses the same offsets as DrawCircle, so the mark sits at the same place in both styles.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Point ptDis;
            if (mark.Length == 3)
            {
                ptDis = new Point(15, 20);
            }
            else
            {
                ptDis = new Point(12, 19);
            }
            e.Graphics.DrawString(mark, new Font("Arial", 8, FontStyle.Regular), Brushes.Black, ptDis);
        }
    }
}
