/*
 * Shows one picture at its own size in a white scrolling panel. Callers pass the image and its
 * record key to ShowDialog, and the key becomes the title. Two static helpers pick their step by
 * key1 XOR key2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Shows one picture at its full size, scrolled when it is larger than the window.
    /// </summary>
    public class ImageFullSizeDialog : Form
    {
        private AppSession session;
        private Panel pnlImage;
        private PictureBox picImage;

        public ImageFullSizeDialog(AppSession session)
        {
            InitializeComponent();
            this.session = session;
            // The icon is taken from the session, so MainIcon must be set before the dialog is
            // built.
            this.Icon = session.MainIcon;
        }

        /// <summary>
        /// Shows the image; the key is the picture record it came from and is shown in the title.
        /// </summary>
        public DialogResult ShowDialog(Image image, int mediaKey)
        {
            this.picImage.Image = image;
            this.Text = mediaKey.ToString();
            return base.ShowDialog();
        }

        /// <summary>
        /// The picture box auto-sizes to the image inside a panel with AutoScroll, so a large image
        /// gets scrollbars instead of being shrunk.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlImage = new Panel();
            this.picImage = new PictureBox();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            this.pnlImage.AutoScroll = true;
            this.pnlImage.BackColor = Color.White;
            this.pnlImage.Controls.Add(this.picImage);
            this.pnlImage.Dock = DockStyle.Fill;
            this.pnlImage.Name = "pnlImage";
            this.picImage.Location = new Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picImage.TabStop = false;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pnlImage);
            this.Name = "ImageFullSizeDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.pnlImage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 43 sets the tab index, 44 the width and 45 the height.
        /// </summary>
        internal static void ApplyControlSize(Control control, int value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 43:
                    control.TabIndex = value;
                    return;
                case 44:
                    control.Width = value;
                    return;
                case 45:
                    control.Height = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Converts with Convert.ToInt32 when key1 XOR key2 is 101, e.g. 100 and 1.
        /// </summary>
        internal static int ToInt32Value(object value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 101:
                    return Convert.ToInt32(value);
                default:
                    while (true) { }
            }
        }
    }
}
