/*
 * The tray icon that the notification centre keeps: the program's icon in the notification area,
 * with a tooltip, the WPF context menu that a right click opens, the command that a left click
 * runs (given by TrayIconBinder) and the balloon that shows a notification. It sits on the
 * Windows Forms NotifyIcon, the plainest tray icon .NET Framework has.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;

namespace App2
{
	/// <summary>
	/// The balloon's symbol, in the order of the notification area's own.
	/// </summary>
	public enum BalloonIcon
	{
		None,
		Info,
		Warning,
		Error
	}

	internal sealed class ProgressSink
	{
		private readonly NotifyIcon icon = new NotifyIcon();

		internal ICommand Command;

		public ProgressSink()
		{
			icon.Icon = Icon.ExtractAssociatedIcon(Assembly.GetEntryAssembly().Location);
			icon.MouseClick += OnMouseClick;
			icon.Visible = true;
		}

		public System.Windows.Controls.ContextMenu ContextMenu { get; set; }

		/// <summary>
		/// The notification area keeps at most 63 characters of a tooltip.
		/// </summary>
		public object ToolTip
		{
			get { return icon.Text; }
			set
			{
				string text = Convert.ToString(value);
				icon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
			}
		}

		public void ShowBalloonTip(string title, string message, BalloonIcon symbol)
		{
			icon.ShowBalloonTip(0, title, message, (ToolTipIcon)symbol);
		}

		private void OnMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && ContextMenu != null)
				ContextMenu.IsOpen = true;
			else if (e.Button == MouseButtons.Left && Command != null && Command.CanExecute(null))
				Command.Execute(null);
		}
	}

	internal static class TrayIconBinder
	{
		internal static void SetCommand(ProgressSink icon, ICommand command)
		{
			icon.Command = command;
		}
	}
}
