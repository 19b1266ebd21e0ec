using System;
using System.Windows.Forms;

namespace QuickConfigParametro
{
    static class Program
    {
        /// <summary>
        /// Opens FrmPrincipal, which reads the connection from the other *.config of the current
        /// folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmPrincipal());
        }
    }
}
