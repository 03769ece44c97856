/*
 * Entry point that enables visual styles and runs FormMain on a single-threaded-apartment message
 * loop.
 */
using System;
using System.Windows.Forms;

namespace Cataloger {
    internal static class Program {
        [STAThread]
        private static void Main () {
            Application.EnableVisualStyles ();
            Application.SetCompatibleTextRenderingDefault (false);
            Application.Run (new FormMain ());
        }
    }
}
