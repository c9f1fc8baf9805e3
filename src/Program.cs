using System;
using System.Windows.Forms;

namespace Principal
{
    static class Program
    {
        /// <summary>
        /// The program's start.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
