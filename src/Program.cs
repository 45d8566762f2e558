/*
 * Runs the AB form as the main window of a single-threaded Windows Forms app.
 */
using System;
using System.Windows.Forms;

namespace AB
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new AB());
        }
    }
}
