/*
 * Plots a scrolling line chart of several channels, taking one new sample per channel on each call
 * to DrawBGandWave. Samples go into per-channel buffers of IX_ED entries: until they are full each
 * call writes at iFirstPos, and afterwards the oldest value is shifted out while the X axis
 * scrolls by iMoveCount. The Y range widens in steps of 10 to take in each sample. Each call
 * renders grid, labels, legend and curves into an offscreen bitmap and copies it onto the control
 * with CreateGraphics; the Paint handler draws nothing. After changing IWD or IX_ED, RefreshDatas
 * must run before the next DrawBGandWave so the buffers match.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace WaveForm
{
    public partial class WaveFormGen : UserControl
    {
        /// <summary>
        /// DrawBGandWave overwrites this with iMin on every call, so a value set here lasts only
        /// until the next frame; the same holds for IY_ED with iMax.
        /// </summary>
        public int IY_ST
        {
            get { return iY_ST; }
            set
            {
                iY_ST = value;
            }
        }
        public int IY_ED
        {
            get { return iY_ED; }
            set
            {
                iY_ED = value;
            }
        }
        /// <summary>
        /// Reset to 0 by RefreshDatas and recomputed from iMoveCount while the chart scrolls.
        /// </summary>
        public int IX_ST
        {
            get { return iX_ST; }
            set
            {
                iX_ST = value;
            }
        }
        /// <summary>
        /// Number of samples across the 800-pixel plot and the length of each buffer; the default
        /// 400 gives fXstep 0.5, so each sample takes 2 pixels.
        /// </summary>
        public int IX_ED
        {
            get { return iX_ED; }
            set
            {
                iX_ED = value;
            }
        }
        /// <summary>
        /// Channel count; DrawLines and DrawTitles act only on arrays of exactly this length, and
        /// channel i draws with pens[i], so at most 32 channels have a pen.
        /// </summary>
        public int IWD
        {
            get { return iWD; }
            set
            {
                iWD = value;
            }
        }

        /// <summary>
        /// One colour per channel index, shared by the curves and the legend.
        /// </summary>
        private Pen[] pens = new Pen[] {
                                new Pen(Color.Red,2),
                                new Pen(Color.Green,2),
                                new Pen(Color.Blue,2),
                                new Pen(Color.BlueViolet,2),
                                new Pen(Color.Brown,2),
                                new Pen(Color.BurlyWood,2),
                                new Pen(Color.CadetBlue,2),
                                new Pen(Color.Magenta,2),
                                new Pen(Color.Orange,2),
                                new Pen(Color.OrangeRed,2),
                                new Pen(Color.Olive,2),
                                new Pen(Color.Aqua,2),
                                new Pen(Color.Yellow,2),
                                new Pen(Color.YellowGreen,2),
                                new Pen(Color.LightBlue,2),
                                new Pen(Color.LightCoral,2),
                                new Pen(Color.SpringGreen,2),
                                new Pen(Color.SteelBlue,2),
                                new Pen(Color.Tan,2),
                                new Pen(Color.Teal,2),
                                new Pen(Color.DarkMagenta,2),
                                new Pen(Color.DarkOliveGreen,2),
                                new Pen(Color.DarkOrange,2),
                                new Pen(Color.LawnGreen,2),
                                new Pen(Color.Tomato,2),
                                new Pen(Color.Turquoise,2),
                                new Pen(Color.Violet,2),
                                new Pen(Color.DarkCyan,2),
                                new Pen(Color.DarkGoldenrod,2),
                                new Pen(Color.MediumAquamarine,2),
                                new Pen(Color.IndianRed,2),
                                new Pen(Color.Indigo,2)};
        private string[] showTitles = new string[] { "RawData", "BaseLine", "", "" };

        // Y轴上、下临界值
        private int iY_ST = 3000;
        /// <summary>
        /// Initial range only; iMin and iMax replace it on the first draw.
        /// </summary>
        private int iY_ED = 8000;
        // X轴左、右坐标
        private int iX_ST = 0;
        private int iX_ED = 400;
        // X轴间距，Y轴间距
        private int iY_Step = 0;
        /// <summary>
        /// Samples per vertical grid division: (400 - 0) / 10 = 40 with the defaults.
        /// </summary>
        private int iX_Step = 0;
       
        // 窗口触摸边界
        private int iTop = 50;
        /// <summary>
        /// Margins around the 800 by 400 plot area, giving a 900 by 500 bitmap.
        /// </summary>
        private int iLeft = 50;
        private int iRight = 50;
        private int iBottom = 50;

        // 数据存储
        private int[][] datas = null;
        // 最大信道数
        private int iWD = 2;
        // 曲线头部起始位置0，最后一个位置Length-1
        private int iFirstPos = 0;
        // 移动记数
        private int iMoveCount = 0;

        // 当前最小接收电压值
        private int iMin = 0;
        /// <summary>
        /// Current plot range, widened by DrawLines whenever a sample reaches or passes either end.
        /// </summary>
        private int iMax = 0;
        /// <summary>
        /// False until the first sample seeds iMin and iMax; RefreshDatas clears it.
        /// </summary>
        private bool bMinMax = false;

        // 单帧更新的数据长度
        private int iXCount = 800; 
        
        // X轴每绘制1Pixel，对应实数值
        private float fXstep = 0;
        // Y轴每绘制1Pixel，对应实数值
        private float fYstep = 0;

        public WaveFormGen()
        {
            InitializeComponent();

            iY_Step = (iY_ED - iY_ST) / 10;
            iX_Step = (iX_ED - iX_ST) / 10;
            fXstep = (iX_ED - iX_ST) / 800.0f;
            fYstep = (iY_ED - iY_ST) / 400.0f;        

            // 数据初始化
            RefreshDatas();
            // Draws the empty axes from the fresh buffers; no sample is stored because iDatas is
            // null.
            DrawBGandWave(null, null, false);
        }

        /*显示背景及QC曲线*/
        public void DrawBGandWave(int[] iDatas, string[] strsTitle, bool bAdd)
        {
            try
            {
                // The grid labels use the range as it stood before this call's sample; DrawLines
                // then widens it for the curves. With iMin 0 and iMax 100, iY_Step is 10 and the
                // labels run 100, 90, down to 0.
                iY_ST = iMin;
                iY_ED = iMax;
                iY_Step = (iY_ED - iY_ST) / 10;
                Image img = new Bitmap(800 + iLeft + iRight, 400 + iTop + iBottom);
                Graphics g = Graphics.FromImage(img);

                // 填充背景颜色
                g.Clear(Color.White);

                Pen origPen = new Pen(Color.Black, 2);
                origPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                // 绘制粗框
                Point[] pLines = new Point[] { 
                                new Point(iLeft, iTop),
                                new Point(iLeft, 400 + iTop),
                                new Point(800 + iLeft, 400 + iTop)};
                g.DrawLines(origPen, pLines);

                // 绘制细线及刻度
                Pen pen = new Pen(Color.Black, 1);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                Font font = new System.Drawing.Font("Arial", 8, FontStyle.Regular);
                for (int i = 0; i <= 10; i++)
                {
                    // 绘制水平横轴线，及左侧Y坐标值
                    Point pt1 = new Point(iLeft - 5, i * 40 + iTop);
                    Point pt2 = new Point(800 + iLeft, i * 40 + iTop); ;
                    g.DrawLine(pen, pt1, pt2);
                    g.DrawString(iY_ST.ToString("#,##"), font, System.Drawing.Brushes.Black, new System.Drawing.PointF(iLeft-40 , 400 + iTop - 8));
                    int iY = iY_ED - i * iY_Step;
                    // The "#,##" format turns 0 into an empty string, so zero is written
                    // explicitly.
                    String strY = (iY != 0) ? iY.ToString("#,##") : "0";
                    g.DrawString(strY, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(iLeft - 40, i * 40 + iTop - 8));

                    //绘制垂直轴线及对应X坐标
                    if (i < 10)
                    {
                        int iMod1 = 0;
                        // 移动坐标系统
                        if (iFirstPos == iX_ED)
                        {
                            iMod1 = iMoveCount % iX_Step;
                            pt1 = new Point((i + 1) * 80 + iLeft - Convert.ToInt32(iMod1/fXstep), iTop);
                            pt2 = new Point((i + 1) * 80 + iLeft - Convert.ToInt32(iMod1 / fXstep), 405+iTop);

                            g.DrawLine(pen, pt1, pt2);
                            iX_ST = iMoveCount / iX_Step * iX_Step;
                            g.DrawString((iX_ST + (i + 1) * iX_Step).ToString("#,##"), font, System.Drawing.Brushes.Black, new System.Drawing.PointF((i + 1) * 80 + iLeft - 10 - Convert.ToInt32(iMod1 / fXstep), 410 + iTop));
                        }
                        else
                        {
                            pt1 = new Point((i + 1) * 80 + iLeft, iTop);
                            pt2 = new Point((i + 1) * 80 + iLeft, 405+iTop);

                            g.DrawLine(pen, pt1, pt2);
                            g.DrawString((iX_ST + (i + 1) * iX_Step).ToString("#,##"), font, System.Drawing.Brushes.Black, new System.Drawing.PointF((i + 1) * 80 + iLeft - 10, 410 + iTop));
                            g.DrawString("0", font, System.Drawing.Brushes.Black, new System.Drawing.PointF(iLeft, 410 + iTop));
                        }
                    }
                }

                // 更新坐标系统
                if (iFirstPos == iX_ED)
                {
                    // Counted only for added samples once full, matching the shift DrawLines
                    // makes.
                    if (bAdd)
                        iMoveCount++;
                }

                // 标注信道颜色
                DrawTitles(g, strsTitle);

                // 绘制QC
                DrawLines(g, iDatas, bAdd);

                // 释放资源
                g.Dispose();
                font.Dispose();
                pen.Dispose();
                origPen.Dispose();

                // Nothing is kept after this copy, and WaveFormGen_Paint is empty, so the chart is
                // redrawn only by the next DrawBGandWave call.
                g = this.CreateGraphics();
                g.DrawImage(img, new Point(0, 0));
                g.Dispose();
                img.Dispose();
            }
            catch (System.Exception ex) {  }
        }

        private void WaveFormGen_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /*绘制信道曲线*/
        private void DrawLines(Graphics g, int[] iDatas, bool bAdd)
        {
            try
            {
                // Ignored unless one sample per channel is given. With bAdd false, a sample is
                // still written at iFirstPos while filling but the position does not advance, so
                // the next call overwrites it; once full, the sample is not stored at all.
                if (null != iDatas && iDatas.Length == iWD)
                {
                    // 更新数据
                    for (int i = 0; i < datas.GetLength(0); i++)
                    {
                        // 计算数据的最大值，最小值
                        if (!bMinMax)
                        {
                            // Only the first channel's first sample seeds the range: 1234 gives
                            // iMin 1220 and iMax 1240. Division truncates toward zero, so -1234
                            // gives iMin -1240 and iMax -1220.
                            iMax = iDatas[i] / 10 * 10 + 10;
                            iMin = iDatas[i] / 10 * 10 - 10;
                            bMinMax = true;
                        }

                        if (iFirstPos == datas[i].Length)
                        {
                            if (bAdd)
                            {
                                // 最新数据入库，最老数据出库
                                for (int j = 0; j < datas[i].Length - 1; j++)
                                {
                                    datas[i][j] = datas[i][j + 1];
                                }
                                datas[i][datas[i].Length - 1] = iDatas[i];
                            }
                        }
                        else
                        {
                            datas[i][iFirstPos] = iDatas[i];
                        }

                        // 监控并计算数据的最大值，最小值
                        if (!(iDatas[i] > iMin && iDatas[i] < iMax))
                        {
                            // 下限：比存储数据集最小值下移10单位
                            if (Math.Min(iMin, iDatas[i]) != iMin)
                            {
                                int iTempMin = Math.Min(iMin, iDatas[i]);
                                if (iTempMin >= 0 && iTempMin < 10)
                                    iMin = iTempMin;
                                else
                                    iMin = Math.Min(iMin, iDatas[i]) / 10 * 10 - 10;
                            }
                            else
                            {
                                if (iMin == iDatas[i])
                                {
                                    iMin = iMin - 10;
                                }
                            }

                            // 上限：比存储数据集最大值上移10单位
                            if (Math.Max(iMax, iDatas[i]) != iMax)
                            {
                                // Raising: 1257 gives 1250 + 10 = 1260.
                                iMax = Math.Max(iMax, iDatas[i]) / 10 * 10 + 10;
                            }
                            else
                            {
                                if (iMax == iDatas[i])
                                {
                                    iMax = iMax + 10;
                                }
                            }
                        }

                        // 当下线为负值时，上下限数值相等 
                        if (iMin < -10)
                        {
                            iMax = Math.Max(Math.Abs(iMin), Math.Abs(iMax));
                            iMin = iMax*-1;
                        }
                        
                        iY_ST = iMin;
                        iY_ED = iMax;
                    }
 
                    // iFirstPos stops at iX_ED, and the drawing code reads that equality as the
                    // signal to scroll.
                    if (iFirstPos != iX_ED)
                    {
                        if (bAdd)
                            iFirstPos++;
                    }
                    

                    // Value units per pixel: a range of 100 gives 0.25, so iY_ST maps to the
                    // bottom edge at y 450 and iY_ED to the top at 50.
                    fYstep = (iY_ED - iY_ST) / 400.0f;
                    // 绘制Test数据
                    for (int i = 0; i < datas.GetLength(0); i++)
                    {
                        // Each curve starts at the first stored sample on the left edge and joins
                        // samples 0 to iFirstPos - 1; x is j / fXstep, so sample 30 lands 60
                        // pixels in with the defaults.
                        int x = iLeft, y = 400 + iTop - Convert.ToInt32((datas[i][0] - iY_ST) / fYstep);
                        Point PrePoint = new Point(x, y);
                        for (int j = 0; j < iFirstPos; j++)
                        {

                            x = Convert.ToInt32(j / fXstep) + iLeft;
                            y = 400 + iTop - Convert.ToInt32((datas[i][j] - iY_ST) / fYstep);
                            Point Point = new Point(x, y);

                            g.DrawLine(pens[i], PrePoint, Point);
                            PrePoint = Point;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                // Errors are written to the console and the frame is still copied to the screen.
                Console.WriteLine(e1.Message);
            }
            
        }

        /*显示标题栏*/
        private void DrawTitles(Graphics g, String[] strs)
        {
            // Writes a legend above the plot, 8 entries per row and 100 pixels apart, each a name
            // followed by a 6-pixel-thick colour bar from 50 to 80 pixels past the entry's left;
            // rows are 13 pixels apart. iGap is 35 up to 16 channels, 40 up to 24 and 45 beyond.
            // With 10 channels, entry 9 goes in column 1, row 1, at x 150 and text y 50 - 40 + 13
            // = 23.
            try
            {
                int iGap = 35;
                if (null != strs && strs.Length == iWD)
                {
                    if (iWD <= 8)
                    {
                        iGap = 35;
                    }
                    else if (iWD <= 16)
                    {
                        iGap = 35;
                    }
                    else if (iWD <= 24)
                    {
                        iGap = 40;
                    }
                    else
                    {
                        iGap = 35 + 10;
                    }


                    for (int i = 0; i < strs.Length; i++)
                    {
                        g.DrawString(strs[i], new System.Drawing.Font("Arial", 8, FontStyle.Regular), System.Drawing.Brushes.Black, new System.Drawing.PointF(i % 8 * 100 + iLeft, iTop - (iGap + 5) + i / 8 * 13));
                        g.DrawLine(new Pen(pens[i].Color, 6), new Point(i % 8 * 100 + iLeft + 50, iTop - iGap + i / 8 * 13), new Point(i % 8 * 100 + iLeft + 80, iTop - iGap + i / 8 * 13));
                    }
                }
            }
            catch (Exception e)
            {
                
            }
        }

        /*更新缓存数据*/
        public void RefreshDatas()
        {
            // Allocates zeroed buffers of iX_ED values for each of iWD channels and resets
            // scrolling and range, so the next sample reseeds iMin and iMax; it draws nothing
            // itself.
            datas = new int[iWD][];
            for (int i = 0; i < iWD; i++)
            {
                datas[i] = new int[iX_ED];
            }
            
            // 曲线头部起始位置, 移动计数
            iFirstPos = 0;
            iMoveCount = 0;
            
            // 当前X起始值
            iX_ST = 0;

            // 当前Y接收电压值
            iMin = 0;
            iMax = 10;
            bMinMax = false;
                             
            // X、Y轴步进
            iX_Step = (iX_ED - iX_ST) / 10;
            fXstep = (iX_ED - iX_ST) / 800.0f;
        }
    }
}
