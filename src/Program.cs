/*
 * Runs the WinForms message loop on MenuPrincipal; the program ends when that window closes.
 */
using System;
using System.Windows.Forms;
using Trafego.Interface;

namespace Trafego
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MenuPrincipal());
        }
    }
}
