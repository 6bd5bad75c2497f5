/*
 * Builds a centred tool-window form that keeps the given session and, when constructed, reads a
 * setting from it through MediaDialog.GetSessionSetting. Two static helpers set a control's size
 * or a grid's add and delete permissions, each only when its two integer keys match.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    public class ActivationDialog : Form
    {
        private IContainer components = null;
        AppSession session;
        string mediaPath;

        /// <summary>
        /// Takes the session used to read the media setting; the dialog does not create it.
        /// </summary>
        public ActivationDialog(AppSession session)
        {
            this.InitializeComponent();
            this.session = session;

            // Runs after InitializeComponent, so the form is fully built before the setting is
            // read.
            mediaPath = MediaDialog.GetSessionSetting(session, 867, 783);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is only disposed on an explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ActivationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 314);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ActivationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ActivationDialog";
            this.ResumeLayout(false);

        }

        internal static void SetControlSize(Control control, Size size, int key1, int key2)
        {
            // The keys are combined by XOR. For example, 64 and 2 give 66, so the size is applied.
            // Any other result keeps the call from returning.
            switch ((key2 ^ key1))
            {
                case 66:
                    control.Size = size;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void ApplyGridFormat(DataGridView grid, bool allowUserToAddRows, bool allowUserToDeleteRows, int key1, int key2)
        {
            // This uses the same scheme with 36, for example keys 32 and 4. Both grid flags are
            // set together.
            switch ((key2 ^ key1))
            {
                case 36:
                    grid.AllowUserToAddRows = allowUserToAddRows;
                    grid.AllowUserToDeleteRows = allowUserToDeleteRows;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
