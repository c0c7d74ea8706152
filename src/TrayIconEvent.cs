/*
 * Mouse and balloon events from a tray icon; MouseMove is 0, the enum default.
 */
namespace App2
{
	public enum TrayIconEvent
	{
		MouseMove,
		IconRightMouseDown,
		IconLeftMouseDown,
		IconRightMouseUp,
		IconLeftMouseUp,
		IconMiddleMouseDown,
		IconMiddleMouseUp,
		IconDoubleClick,
		BalloonToolTipClicked
	}
}
