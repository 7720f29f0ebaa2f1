/*
 * Runs the Windows Forms message loop with the main window as its form.
 */
using System;
using System.Windows.Forms;

namespace Dongle
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form_MainWindow());
        }
    }
}
