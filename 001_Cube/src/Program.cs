using System;
using System.Windows.Forms;
using Cube.Forms;

namespace Cube
{
    /// <summary>
    /// The start of the program: it opens the main window, whose CloseApp ends the application.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            BaseForm form = new BaseForm();
            form.CloseApp = new EventHandler(CloseApplication);
            Application.Run(form);
        }

        private static void CloseApplication(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
