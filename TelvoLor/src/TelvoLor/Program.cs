/*
 * Starts the Windows Forms application on an STA thread and runs Form1 as its main window until
 * that window closes.
 */
using System;
using System.Windows.Forms;

namespace TelvoLor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
