/*
 * Base class for pop-up windows. Each pop-up is owned by the main window from construction. While
 * a flag read in the constructor is set, it changes the visibility of the main window's grdOverlay
 * when it activates and again in HideOverlay. ShowWindow and HideOverlay reattach it to that owner
 * and detach it again. Closing or hiding removes it from PopupCloseHook.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using App2;

namespace FMRTE_GUI
{
    public class PopupWindow : Window
    {
        /// <summary>
        /// Assigned last in the constructor; every change to grdOverlay is skipped while it is
        /// false.
        /// </summary>
        private bool _SetOverlayVisibility;
        private Window _PreviousOwner = null;

        public PopupWindow() : base()
        {
            _SetOverlayVisibility = IntConstants.Get(74044) != 0;
            _PreviousOwner = null;

            Window mw = MainWindow4.GetInstance();
            Owner = mw;
            // Kept so that ShowWindow can restore the owner after HideOverlay has set Owner to
            // null.
            _PreviousOwner = Owner;
            _SetOverlayVisibility = IntConstants.Get(74048) != 0;
        }

        /// <summary>
        /// The same, owned by the given window instead of the main window.
        /// </summary>
        public PopupWindow(Window owner) : this()
        {
            Owner = owner;
            _PreviousOwner = owner;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (_SetOverlayVisibility)
            {
                MainWindow4.GetInstance().grdOverlay.Visibility = (System.Windows.Visibility)IntConstants.Get(74036);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            PopupCloseHook.Remove(this);
        }

        protected void HideOverlay()
        {
            // Detaches the window from the main window; only ShowWindow reattaches it, from
            // _PreviousOwner.
            Owner = null;
		    if (_SetOverlayVisibility)
            {
                MainWindow4.GetInstance().grdOverlay.Visibility = (System.Windows.Visibility)IntConstants.Get(74040);
            }
        }

        protected void ShowWindow()
        {
            Owner = _PreviousOwner;
            Show();
        }

        /// <summary>
        /// Reattaches the window to its owner, as ShowWindow does, for a caller that shows it as a
        /// dialog.
        /// </summary>
        public void PrepareWindow()
        {
            Owner = _PreviousOwner;
        }

        protected void HideWindow()
        {
            // Removes the window from PopupCloseHook before hiding, as OnClosed does on close.
            PopupCloseHook.Remove(this);
            Hide();
        }
    }
}
