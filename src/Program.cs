/*
 * Enables visual styles and runs HttpRequestMain as the main form until it closes, on the
 * single-threaded apartment that WinForms needs.
 */
using System;
using System.Windows.Forms;
using Sunny.HttpRequestClientManager.HttpRequest;

namespace Sunny.HttpRequestClientManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HttpRequestMain());
        }
    }
}
