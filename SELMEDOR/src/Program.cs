/*
 * Starts the Windows Forms app and picks a JaldaNo constructor by argument count: none, one, six,
 * or any other count.
 */
using System;
using System.Windows.Forms;

namespace SELMEDOR
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                if (args.Length == 1)
                {
                    Application.Run(new JaldaNo(args[0]));
                }
                else if (args.Length == 6)
                {
                    MessageBox.Show("启动TK配置工具！");
                    // The first two arguments are swapped, so args[1] is passed first and args[0]
                    // second.
                    Application.Run(new JaldaNo(args[1], args[0], args[2], args[3], args[4], args[5]));
                }
                else
                {
                    MessageBox.Show("启动TK配置工具！");
                    // Expects at least five arguments and ignores any past args[4], with the same
                    // swap of the first two.
                    Application.Run(new JaldaNo(args[1], args[0], args[2], args[3], args[4]));
                }
            }
            else 
            {
                Application.Run(new JaldaNo());
            }
        }
    }
}
