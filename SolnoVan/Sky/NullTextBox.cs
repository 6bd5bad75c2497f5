/*
 * A TextBox that paints a light-gray placeholder string over its client area whenever Text is
 * empty. Text changes, mouse presses and clicks, and some window messages all call Refresh2.
 * Refresh2 builds its own Graphics and calls OnPaint directly, so the placeholder is drawn again
 * after the native control paints itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SolnoVan.Sky
{
    public class NullTextBox : TextBox
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        private String _NullText = "[入力してください。]";
        /// <summary>
        /// Message ids compared against m.Msg in WndProc; a match triggers Refresh2.
        /// </summary>
        private readonly int WM_PAINT = 15, WM_HSCROLL = 133;

        public NullTextBox()
        {
            InitializeComponent();
        }

        public string NullText
        {
            get { return this._NullText; }
            // Only stores the value; the new placeholder appears at the next Refresh2 call, such
            // as after typing or a click.
            set { this._NullText = value; }
        }

        /// <summary>
        /// Draws over the whole ClientRectangle with a Graphics it creates and disposes, without
        /// going through the usual invalidate-and-paint cycle.
        /// </summary>
        private void Refresh2()
        {
            var g = this.CreateGraphics();
            OnPaint(new PaintEventArgs(g, this.ClientRectangle));
            g.Dispose();
        }
        /// <summary>
        /// 文字のない時は、薄くNullTextを表示する
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Exact comparison: a single space already counts as text, so the placeholder stays
            // hidden.
            if (this.Text == String.Empty)
                pe.Graphics.DrawString(this._NullText, this.Font, Brushes.LightGray, pe.ClipRectangle);
        }
        /// <summary>
        /// フォーカスが当った時、縦・横スクロールをして隠れた表示を出すと反映されない問題の解決策
        /// 縦横スクロールの時は再描画のイベントを引き起こす
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base call runs first so that the native painting finishes before Refresh2 draws
            // the placeholder on top of it.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT || m.Msg == WM_HSCROLL)
                this.Refresh2();
        }
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Refresh2();
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Refresh2();
        }
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Refresh2();
        }

        /// <summary>
        /// Called by the static constructors of the helper classes; registers the resource resolver once,
        /// as ResourceStrings.RegisterResolver does.
        /// </summary>
        internal static void RegisterResourceStrings()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }

        /// <summary>
        /// Makes the same RegisterResolver call as RegisterResourceStrings.
        /// </summary>
        internal static void Initialize()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }
    }
}
