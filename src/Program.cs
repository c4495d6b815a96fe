/*
 * Enables visual styles and GDI text rendering, then runs the message loop with Principal as the
 * main window.
 */
using System;
using System.Windows.Forms;

namespace Evletec.Configuradores.TT8750Pluss
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Principal());
        }
    }
}
