/*
 * Tests the login dialog's password check against one stored password. The constructor makes the
 * database, stores the password as GetPasswordString gives it, and fills the session fields the
 * dialog reads. The test writes an image and an icon file for the dialog's constructor, injects
 * the session by reflection, and invokes the login handler once for each typed password.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolnoVan.Data;
using SolnoVan.Module;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class LoginTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanLogin" + Guid.NewGuid().ToString("N"));
        private readonly AppSession session = new AppSession();

        // The start stops for want of hidden names, so the tests set up the session the login would
        // make, on a database made from the shipped schema with one stored password.
        public LoginTests()
        {
            TestDb.FinalizeOldBrowsers();
            Directory.CreateDirectory(folder);
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(session.ConnectionString));
            // Stored through GetPasswordString, so a typed plain password matches only if the
            // dialog converts it the same way.
            TestDb.Scalar(session.ConnectionString, "INSERT INTO Authorization (Password) VALUES (?)", "secret".GetPasswordString());
            session.SoftwareName = "SolnoVan";
            // Invariant culture keeps the run independent of the machine's regional settings.
            session.CultureInfo = CultureInfo.InvariantCulture;
            session.MaxDBSize = 30;
            session.MainWidth = 1024;
            session.MainHeight = 730;
            session.ChildWidth = 897;
            session.ChildHeight = 687;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, Private).GetValue(target);
        }

        private static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, Private).Invoke(target, args);
        }

        [Fact]
        public void LoginRefusesEmptyAndWrongPasswordAndAcceptsTheStoredOne()
        {
            string image = Path.Combine(folder, "Login.png");
            string icon = Path.Combine(folder, "Login.ico");
            // A 4x4 PNG and the system application icon are written because the constructor takes
            // file paths for both.
            new Bitmap(4, 4).Save(image, ImageFormat.Png);
            using (FileStream stream = File.Create(icon)) SystemIcons.Application.Save(stream);

            using (LoginDialog login = new LoginDialog(image, icon))
            {
                // The session is set before any click, because the handler checks passwords
                // against its database.
                typeof(LoginDialog).GetField("session", Private).SetValue(login, session);
                TextBox password = (TextBox)Field(login, "passwordText");

                // An empty and a wrong password both leave DialogResult as None, so the dialog
                // stays open.
                foreach (string wrong in new[] { "", "wrong" })
                {
                    password.Text = wrong;
                    Call(login, "loginButton_Click", login, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, login.DialogResult);
                }

                password.Text = "secret";
                Call(login, "loginButton_Click", login, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                // On success the dialog hands back the very session instance it was given.
                Assert.Same(session, login.Session);
            }
        }
    }
}
