/*
 * Starts the Windows Forms app on a single-threaded apartment thread, sets rendering defaults, and
 * runs FormMain until it closes.
 */
namespace EasyCSR
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new FormMain());
        }
    }
}
