using System;
using System.IO;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    static class Program
    {
        /// <summary>
        /// Shows the login window; after a successful login the main window runs with its session.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            AppSession session;
            using (LoginDialog login = new LoginDialog(Path.Combine(folder, "Login.png"), Path.Combine(folder, "Login.ico")))
            {
                if (login.ShowDialog() != DialogResult.OK) return;
                session = login.Session;
            }
            Application.Run(new MainForm(session));
        }
    }
}
