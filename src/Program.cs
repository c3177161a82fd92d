using System;
using System.Windows.Forms;

namespace Alrelor
{
    static class Program
    {
        /// <summary>
        /// The main entry point: opens the test connection setup dialog
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new SetupConnection());
        }
    }
}
