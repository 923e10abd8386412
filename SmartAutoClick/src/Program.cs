using System;
using System.Windows.Forms;

namespace Smart_AutoClick
{
    static class Program
    {
        /// <summary>
        /// 프로그램의 시작점. frmMain이 나머지 모든 클래스를 시작한다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
