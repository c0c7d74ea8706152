/*
 * Each holder keeps one shared object in a static Current field that any code in the assembly can
 * read or replace. The objects range from WPF controls and an image to the backup manager, data
 * lists, windows and a process module. Nothing here assigns these fields, so each stays null until
 * other code sets it. The fields are plain statics without locking.
 */
using System.Collections.Generic;

namespace App2
{
	internal sealed class ComboBoxHolder
	{
		internal static System.Windows.Controls.ComboBox Current;
	}
	internal sealed class TeamHolder
	{
		internal static CurrencyEditDialog Current;
	}
	internal sealed class NullBitmapSource
	{
		internal static System.Windows.Media.Imaging.BitmapSource Current;
	}
	internal sealed class NullStackPanel
	{
		internal static System.Windows.Controls.StackPanel Current;
	}
	internal sealed class ArrayHolder
	{
		/// <summary>
		/// The elements are typed only as object, so code that reads them must cast each one
		/// itself.
		/// </summary>
		internal static object[] Current;
	}
	internal sealed class BackupHolder
	{
		internal static FMRTE_Framework.BackupManager.BackupManager Current;
	}
	internal sealed class NullNationTransferPreferenceList
	{
		internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.NationTransferPreference> Current;
	}
	internal sealed class PresetListHolder
	{
		internal static System.Collections.Generic.List<NORVATECService.ServicePreset> Current;
	}
	internal sealed class BonusListHolder
	{
		internal static System.Collections.Generic.List<FMRTE_Framework.GameObjects.Bonus> Current;
	}
	internal sealed class NullMainWindow
	{
		internal static MainWindow4 Current;
	}
	internal sealed class SessionHolder2
	{
		internal static LicenseProvider Current;
	}
	internal sealed class NullModuleInfo
	{
		internal static ModuleInfo Current;
	}
	internal sealed class WindowActionsHolder
	{
		internal static FMRTE_GUI.wndActionsManager Current;
	}
	internal sealed class ProcessModuleHolder
	{
		internal static System.Diagnostics.ProcessModule Current;
	}
	internal sealed class ClubRelationHolder
	{
		internal static FMRTE_Framework.GameObjects.FormedAtClubRelation Current;
	}
}
