/*
 * Defines a submit event's delegate and data, one flag telling whether a button press caused the
 * submit.
 */
using System;

namespace SolnoVan.Sky
{
    public delegate void SearchLookupSubmitEventHandler(object sender, SubmitEventArgs e);

    public class SubmitEventArgs : EventArgs
    {
        bool isSubmitByPressButton;

        public SubmitEventArgs(bool isPressButton)
        {
            this.isSubmitByPressButton = isPressButton;
        }

        public bool IsSubmitByPressButton
        {
            get { return this.isSubmitByPressButton; }
            // Writable, so handlers sharing this instance can change the flag.
            set { this.isSubmitByPressButton = value; }
        }

    }
}
