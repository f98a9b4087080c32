using System;
using System.Windows.Forms;

namespace Briravex.BlogMover
{
    static class Program
    {
        /// <summary>
        /// Starts the wizard. The engines load from the Engines folder under the current directory.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
