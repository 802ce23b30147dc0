/*
 * Entry point: opens the HmiScreen form only when the first argument is "AES"; any other start
 * shows a message asking to launch through the FTP program, then exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace CLTS
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            if (Args.Length > 0 && Args[0].Equals("AES"))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                bool bMutex;
                // The named mutex "CLTS" detects a running instance; if one exists, a warning is
                // shown before the screen opens.
                Mutex m = new Mutex(true, "CLTS", out bMutex);
                if (bMutex)
                {
                    m.ReleaseMutex();
                    Application.Run(new HmiScreen());
                }
                else
                {
                    MessageBox.Show("프로그램이 이미 실행 중 입니다!!", "CLTS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Run(new HmiScreen());
                }
            }
            else
            {
                MessageBox.Show("FTP프로그램을 실행하세요");
            }
        }
    }
}
