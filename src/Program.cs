/*
 * Starts the application with visual styles and runs MainForm on a single-threaded apartment
 * thread.
 */
using System;
using System.Windows.Forms;

namespace Crypt_5 {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
