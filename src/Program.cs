using System;
using System.Windows.Forms;

namespace brivolin
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 打开窗口：MOBI to EPUB
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new ConvertForm());
        }
    }
}
