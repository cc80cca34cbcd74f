using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ELFLECT
{
    static class Program
    {
        /// <summary>
        /// MakeCmpt.exe, the component symbol editor. Numbers are written as "x,y", so the
        /// invariant culture keeps the decimal point a dot.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
