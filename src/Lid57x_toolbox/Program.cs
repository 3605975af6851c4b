using System;
using System.Windows.Forms;

namespace Lid57x_toolbox
{
    internal static class Program
    {
        // Main entry point of the toolbox
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Toolbox());
        }
    }
}
