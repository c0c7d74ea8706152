/*
 * Starts a file from the program folder when it exists, and builds modal ConfirmDialog windows
 * whose text comes from table strings and, for two of them, the assembly version. TryLaunchSetup
 * returns a flag read from a different constant for each outcome (started, absent or failed) and
 * logs exceptions instead of throwing. The DialogPresenter methods take a state object and return
 * ObjectHolder.Value, matching DispatcherOperationCallback, so they can be queued on a WPF
 * Dispatcher.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Threading;

namespace App2
{
	internal static partial class ShellLauncher
	{
		internal static bool TryLaunchSetup()
		{
			bool result;
			try
			{
				string text = Path.Combine(AppPaths.AppBaseDirectory, StringTable.Get(51621));
				// Checking first means a missing file takes the second branch instead of reaching
				// Process.Start.
				if (File.Exists(text))
				{
					Process.Start(text);
					result = (IntConstants.Get(69752) != 0);
				}
				else
				{
					result = (IntConstants.Get(69756) != 0);
				}
			}
			catch (Exception ex)
			{
				LoggingConfigurator.ReportLogger.Error(ex);
				result = (IntConstants.Get(69760) != 0);
			}
			return result;
		}

		[Serializable]
		internal sealed class DialogPresenter
		{
			internal object Skip(object state)
			{
				return ObjectHolder.Value;
			}

			internal object ShowReportDialog(object state)
			{
				ConfirmDialog dialog = new ConfirmDialog();
				ClubKitsLoader.Set(dialog, StringTable.Get(183649));
				ConfirmDialog textTarget = dialog;
				// The array length and every slot index come from constants, so the joined text
				// follows index order, not the order of these lines.
				string[] parts = StringArrayFactory.CreateStringArray(IntConstants.Get(117851));
				parts[IntConstants.Get(117855)] = StringTable.Get(183688);
				parts[IntConstants.Get(117859)] = AppPaths.AssemblyVersion;
				parts[IntConstants.Get(117863)] = StringTable.Get(183735);
				parts[IntConstants.Get(117867)] = Environment.NewLine;
				parts[IntConstants.Get(117871)] = Environment.NewLine;
				parts[IntConstants.Get(117875)] = StringTable.Get(183768);
				KitInfoTextSetter.Set(textTarget, StringConcatenator.ConcatenateStrings(parts));
				dialog.Height = IntConstants.GetDouble(117879);
				SharedInstanceHolder97.Set(dialog, StringTable.Get(71315));
				KitInfoOptionSetter.Set(dialog, IntConstants.Get(117887) != 0);
				ProgressHolder.Set(dialog, IntConstants.Get(117891) != 0);
				// ShowDialog blocks until the window closes, so this callback returns only after
				// the user dismisses it.
				dialog.ShowDialog();
				dialog = NoConfirmDialog.Settings;
				return ObjectHolder.Value;
			}

			/// <summary>
			/// Built like ShowReportDialog, but with different title and lead strings and its own
			/// set of constants.
			/// </summary>
			internal object ShowWarningDialog(object state)
			{
				ConfirmDialog dialog = new ConfirmDialog();
				ClubKitsLoader.Set(dialog, StringTable.Get(184106));
				ConfirmDialog textTarget = dialog;
				string[] parts = StringArrayFactory.CreateStringArray(IntConstants.Get(117895));
				parts[IntConstants.Get(117899)] = StringTable.Get(184173);
				parts[IntConstants.Get(117903)] = AppPaths.AssemblyVersion;
				parts[IntConstants.Get(117907)] = StringTable.Get(183735);
				parts[IntConstants.Get(117911)] = Environment.NewLine;
				parts[IntConstants.Get(117915)] = Environment.NewLine;
				parts[IntConstants.Get(117919)] = StringTable.Get(184288);
				KitInfoTextSetter.Set(textTarget, StringConcatenator.ConcatenateStrings(parts));
				dialog.Height = IntConstants.GetDouble(117923);
				SharedInstanceHolder97.Set(dialog, StringTable.Get(71315));
				KitInfoOptionSetter.Set(dialog, IntConstants.Get(117931) != 0);
				ProgressHolder.Set(dialog, IntConstants.Get(117935) != 0);
				dialog.ShowDialog();
				dialog = NoConfirmDialog.Settings;
				return ObjectHolder.Value;
			}

			/// <summary>
			/// Takes the same settings as the other dialogs, but its text joins two table strings
			/// around two newlines and has no version.
			/// </summary>
			internal object ShowFormattedDialog(object state)
			{
				ConfirmDialog dialog = new ConfirmDialog();
				ClubKitsLoader.Set(dialog, StringTable.Get(184594));
				KitInfoTextSetter.Set(dialog, FourStringJoiner.JoinFour(StringTable.Get(184655), Environment.NewLine, Environment.NewLine, StringTable.Get(184785)));
				dialog.Height = IntConstants.GetDouble(117939);
				SharedInstanceHolder97.Set(dialog, StringTable.Get(71315));
				KitInfoOptionSetter.Set(dialog, IntConstants.Get(117947) != 0);
				ProgressHolder.Set(dialog, IntConstants.Get(117951) != 0);
				dialog.ShowDialog();
				dialog = NoConfirmDialog.Settings;
				return ObjectHolder.Value;
			}

			public static DispatcherOperationCallback FrameCallback;

			public static DispatcherOperationCallback IdleCallback;

			public static DispatcherOperationCallback ShowCallback;

			public static DispatcherOperationCallback CloseCallback;

			public static readonly ShellLauncher.DialogPresenter Instance = DialogPresenterFactory.GetInstance();
		}
	}
}
