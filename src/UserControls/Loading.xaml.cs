using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WinPhoneInfo.UserControls
{
    public partial class Loading : UserControl
    {
        public Loading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The popup that handles the actual popup window behavior of the control.
        /// </summary>
        internal Popup ChildWindowPopup { get; private set; }

        /// <summary>
        /// Shows a popup loading UserControl.
        /// </summary>
        public void Show()
        {
            // The popup is built once and reused, so repeated Show calls only reopen the same
            // popup instead of creating new ones.
            if (ChildWindowPopup == null)
            {
                ChildWindowPopup = new Popup();

                try
                {
                    // Assign the ChildWindow as the Child of the Popup
                    ChildWindowPopup.Child = this;
                }
                catch (ArgumentException)
                {
                    // Assigning a control that already has a visual parent throws
                    // ArgumentException, which is reported as the control already being shown.
                    throw new InvalidOperationException("The control is already shown.");
                }
            }

            // Open the popup
            if (ChildWindowPopup != null && Application.Current.RootVisual != null)
                ChildWindowPopup.IsOpen = true;
        }

        /// <summary>
        /// Hides a popup loading UserControl.
        /// </summary>
        public void Hide()
        {
            // Hide before any Show leaves the popup null and does nothing.
            if (ChildWindowPopup != null && Application.Current.RootVisual != null)
                ChildWindowPopup.IsOpen = false;
        }
    }
}
