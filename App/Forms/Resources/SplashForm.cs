/*
 * Builds a small borderless, top-most splash window whose white areas are see-through, showing a
 * logo, a label and a Cancel button that starts hidden. Clicking the button only sets the exiting
 * flag, and CloseSplash closes the form and then disposes it. Two static helpers pick an action
 * from the XOR of two integer keys: one reads a size value from a session, the other adds a
 * directory access rule.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolnoVan.Windows;

namespace App.Forms.Resources
{
    sealed partial class SplashForm : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The timer is created with this container, so disposing the container in Dispose also
        /// disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// White is the transparency key and the form background is the window colour, so white
        /// areas of the form are see-through.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.waitButton = new System.Windows.Forms.Button();
            this.readyTimer = new System.Windows.Forms.Timer(this.components);
            this.waitLabel = new System.Windows.Forms.Label();
            this.logoBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // waitButton
            // 
            this.waitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.waitButton.BackColor = UIHelper.PickColor(10, 107);
            this.waitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.waitButton.ForeColor = UIHelper.PickColor(351, 315);
            this.waitButton.Location = new System.Drawing.Point(10, 89);
            this.waitButton.Name = UIHelper.DecryptString(375271714);
            this.waitButton.Size = new System.Drawing.Size(75, 23);
            this.waitButton.TabIndex = 1;
            this.waitButton.Text = UIHelper.DecryptString(375271717);
            this.waitButton.UseVisualStyleBackColor = true;
            this.waitButton.Visible = false;
            this.waitButton.Click += new System.EventHandler(this.WaitButtonClick);
            // 
            // readyTimer
            // 
            this.readyTimer.Interval = 35;
            // 
            // waitLabel
            // 
            this.waitLabel.AutoSize = true;
            this.waitLabel.Location = new System.Drawing.Point(19, 23);
            this.waitLabel.Name = UIHelper.DecryptString(375271716);
            this.waitLabel.Size = new System.Drawing.Size(16, 13);
            this.waitLabel.TabIndex = 4;
            this.waitLabel.Text = UIHelper.DecryptString(375271719);
            this.waitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // logoBox
            // 
            this.logoBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.logoBox.Image = ResourceAccessor.GetLogo();
            this.logoBox.Location = new System.Drawing.Point(1, 1);
            this.logoBox.Name = UIHelper.DecryptString(375271718);
            this.logoBox.Size = new System.Drawing.Size(99, 82);
            this.logoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoBox.TabIndex = 5;
            this.logoBox.TabStop = false;
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(101, 114);
            this.ControlBox = false;
            this.Controls.Add(this.waitButton);
            this.Controls.Add(this.logoBox);
            this.Controls.Add(this.waitLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = UIHelper.DecryptString(375271721);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = UIHelper.DecryptString(375271720);
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The button returns Cancel as its dialog result but stays hidden until code makes it
        /// visible.
        /// </summary>
        private System.Windows.Forms.Button waitButton;

        private System.Windows.Forms.Timer readyTimer;

        private System.Windows.Forms.Label waitLabel;
        private System.Windows.Forms.PictureBox logoBox;
        /// <summary>
        /// Starts false and is set to true only by WaitButtonClick.
        /// </summary>
        private bool exiting = false;

        #endregion

    }

    sealed partial class SplashForm : Form
    {
        private Dictionary<string, string> entries = new Dictionary<string, string>();

        // Constructor
        internal SplashForm()
        {
            InitializeComponent();
        }

        internal void CloseSplash()
        {
            // Close comes before Dispose so the form closes normally before its resources are
            // released.
            this.Close();
            this.Dispose();
        }

        private void WaitButtonClick(object sender, EventArgs e)
        {
            exiting = true;
        }

        internal static int GetSessionWidth(AppSession session, int key1, int key2)
        {
            // For example, key1 = 3 and key2 = 59 give 3 ^ 59 = 56, which returns MaxDBSize.
            switch ((key2 ^ key1))
            {
                case 56:
                    return session.MaxDBSize;
                case 57:
                    return session.ChildWidth;
                case 58:
                    return session.MainWidth;
                default:
                    // Any XOR result other than 56, 57 or 58 enters this loop, and the call never
                    // returns.
                    while (true) { }
            }
        }

        internal static void ApplyAccessRule(System.Security.AccessControl.DirectorySecurity security, System.Security.AccessControl.FileSystemAccessRule rule, int key1, int key2)
        {
            // Only a result of 61 adds the rule; for example, key1 = 5 and key2 = 56 give 5 ^ 56 =
            // 61.
            switch ((key2 ^ key1))
            {
                case 61:
                    security.AddAccessRule(rule);
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
