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
        // MainForm's image lists come from MainForm.resx under hidden names, so they stay empty and
        // the first Images.SetKeyName(0, ...) throws; past it, AjarnForm (built by the master menu)
        // stops on a hidden DataSet name.
        private const string MainFormStops = "MainForm.InitializeComponent stops at MainForm.cs:297 (hidden image-list names)";
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanLogin" + Guid.NewGuid().ToString("N"));
        private readonly AppSession session = new AppSession();

        // The start stops for want of hidden names, so the tests set up the session the login would
        // make, on a database made from the shipped schema with one stored password.
        public LoginTests()
        {
            Directory.CreateDirectory(folder);
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(session.ConnectionString));
            TestDb.Scalar(session.ConnectionString, "INSERT INTO Authorization (Password) VALUES (?)", "secret".GetPasswordString());
            session.SoftwareName = "SolnoVan";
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
            new Bitmap(4, 4).Save(image, ImageFormat.Png);
            using (FileStream stream = File.Create(icon)) SystemIcons.Application.Save(stream);

            using (LoginDialog login = new LoginDialog(image, icon))
            {
                typeof(LoginDialog).GetField("session", Private).SetValue(login, session);
                TextBox password = (TextBox)Field(login, "passwordText");

                foreach (string wrong in new[] { "", "wrong" })
                {
                    password.Text = wrong;
                    Call(login, "loginButton_Click", login, EventArgs.Empty);
                    Assert.Equal(DialogResult.None, login.DialogResult);
                }

                password.Text = "secret";
                Call(login, "loginButton_Click", login, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Same(session, login.Session);
            }
        }

        [Fact(Skip = MainFormStops)]
        public void MainFormBuildsItsMenuBarFromTheMenuFormsThenHelpAndClose()
        {
            using (MainForm main = new MainForm(session))
            {
                ToolStripItemCollection items = ((MenuStrip)Field(main, "mnsMain")).Items;

                Assert.Same(main, session.MdiParent);
                Assert.Equal(new ToolStripItem[] { session.MniAmuletAdd, session.MniAmuletSale, session.MniAmuletCollection, session.MniAmuletSaleCtg, session.MniReport, session.MniMaster, session.MniConfig, (ToolStripItem)Field(main, "itmHelp"), session.MniClose },
                    new[] { items[0], items[1], items[2], items[3], items[4], items[5], items[6], items[7], items[8] });
                Assert.NotEmpty(session.MniReport.DropDownItems);
                Assert.NotEmpty(session.MniMaster.DropDownItems);
                Assert.NotEmpty(session.MniConfig.DropDownItems);
            }
        }

        // The confirmation is answered by a timer that runs inside its modal loop.
        [Fact(Skip = MainFormStops)]
        public void CloseAsksAndEndsOnlyWhenConfirmed()
        {
            MainForm main = new MainForm(session);
            main.Show();
            foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK })
            {
                bool asked = false;
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is ShareConfirmDialog)
                        {
                            asked = true;
                            timer.Stop();
                            form.DialogResult = answer;
                            return;
                        }
                    }
                };
                timer.Start();
                session.MniClose.PerformClick();
                timer.Dispose();

                Assert.True(asked);
                Assert.Equal(answer == DialogResult.OK, main.IsDisposed);
            }
        }
    }
}
