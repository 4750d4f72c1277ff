using System;
using System.Windows.Forms;

namespace PrintBarcode
{
    static class Program
    {
        /// <summary>
        /// Signs the user in, then runs the main window; closing the sign-in ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new MainForm());
        }
    }
}
