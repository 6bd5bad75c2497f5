using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SolnoVan.Sky
{
    partial class DateFilterControl
    {
        /// <summary> 
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.txtToDate = new DateTimeTextBox();
            this.txtFromDate = new DateTimeTextBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.cbMode);
            this.panel.Controls.Add(this.txtToDate);
            this.panel.Controls.Add(this.txtFromDate);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(328, 21);
            this.panel.TabIndex = 4;
            // 
            // cbMode
            // 
            this.cbMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(0, 0);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(121, 21);
            this.cbMode.TabIndex = 0;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.cbMode.SizeChanged += new System.EventHandler(this.Control_SizeChanged);
            // 
            // txtToDate
            // 
            this.txtToDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtToDate.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtToDate.Location = new System.Drawing.Point(225, 0);
            this.txtToDate.MaxDateTimeOverrided = null;
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.NullText = "全部";
            this.txtToDate.Size = new System.Drawing.Size(100, 20);
            this.txtToDate.TabIndex = 3;
            this.txtToDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtToDate.SizeChanged += new System.EventHandler(this.Control_SizeChanged);
            // 
            // txtFromDate
            // 
            this.txtFromDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtFromDate.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtFromDate.Location = new System.Drawing.Point(123, 0);
            this.txtFromDate.MaxDateTimeOverrided = null;
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.NullText = "全部";
            this.txtFromDate.Size = new System.Drawing.Size(100, 20);
            this.txtFromDate.TabIndex = 2;
            this.txtFromDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtFromDate.SizeChanged += new System.EventHandler(this.Control_SizeChanged);
            // 
            // DateFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "DateFilterControl";
            this.Size = new System.Drawing.Size(328, 21);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel;

        private ComboBox cbMode;
        private DateTimeTextBox txtFromDate;
        private DateTimeTextBox txtToDate;
    }
}
