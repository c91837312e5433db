using System;
using System.Windows.Forms;

namespace Obmelor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The application runs on a context object rather than a main form, so its lifetime is
            // not tied to any single window.
            Application.Run(new ObmelorContext());
        }
    }
}
