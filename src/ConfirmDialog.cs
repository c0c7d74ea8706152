/*
 * Shows a confirmation whose title, message, button captions and checkbox caption the caller sets
 * through write-only properties. The caller also chooses which of OK, Cancel and the checkbox are
 * visible. After the dialog closes, the caller reads DialogResult, which the two buttons set, and
 * DontShow for the checkbox state.
 */
using FMRTE_GUI;
using System.Windows;
using System.Windows.Input;

namespace App2
{
	internal sealed partial class ConfirmDialog : PopupWindow
	{
		public ConfirmDialog()
		{
			ConfirmDialogInitializer.Create(this);
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			// Lets the window be dragged by pressing the left button anywhere on it.
			DragMove();
		}

		private void btnOk_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = IntConstants.Get(112915) != 0;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = IntConstants.Get(112919) != 0;
		}

		public string SetTitle
		{
			set { TitleLabel.Content = value; }
		}

		public string SetText
		{
			set { MessageTextBox.Text = value; }
		}

		public string SetOKButtonText
		{
			set { OkButton.Content = value; }
		}

		public string SetCancelButtonText
		{
			set { CancelButton.Content = value; }
		}

		public string SetBoolText
		{
			set { DontShowCheckBox.Content = value; }
		}

		public bool DontShow
		{
			// The XAML checkbox is not three-state and the setter takes a bool, so IsChecked holds
			// true or false unless other code sets it to null.
			get { return DontShowCheckBox.IsChecked.Value; }
			set { DontShowCheckBox.IsChecked = value; }
		}

		public bool EnableOKButton
		{
			set
			{
				// Toggles Visibility between two values from IntConstants; IsEnabled is left
				// unchanged.
				if (value)
					OkButton.Visibility = (System.Windows.Visibility)IntConstants.Get(112923);
				else
					OkButton.Visibility = (System.Windows.Visibility)IntConstants.Get(112927);
			}
		}

		public bool EnableCancelButton
		{
			set
			{
				// Same pattern as the OK button, applied to Cancel with its own pair of values.
				if (value)
					CancelButton.Visibility = (System.Windows.Visibility)IntConstants.Get(112931);
				else
					CancelButton.Visibility = (System.Windows.Visibility)IntConstants.Get(112935);
			}
		}

		public bool EnableCheckBox
		{
			set
			{
				if (value)
					DontShowCheckBox.Visibility = (System.Windows.Visibility)IntConstants.Get(112939);
				else
					DontShowCheckBox.Visibility = (System.Windows.Visibility)IntConstants.Get(112943);
			}
		}

		// The names the custom-kits instructions set.
		public string Message { set { SetText = value; } }
		public bool ShowOkButton { set { EnableOKButton = value; } }
		public bool ShowCancelButton { set { EnableCancelButton = value; } }
		public bool ShowDoNotShowAgain { set { EnableCheckBox = value; } }
		public string OkButtonText { set { SetOKButtonText = value; } }
	}
}
