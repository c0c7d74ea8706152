/*
 * Defines what a game data source must provide, including readiness and version flags and a call
 * that switches a module on or off. Also defines small enumerations used alongside it.
 */
using System.Collections.Generic;

namespace App2
{
	internal interface IDataSource
	{
		DataSourceActivityState CurrentInfo { get; }

		string Description { get; }

		bool IsReady { get; }

		bool TryApply(ModuleInfo module, SwitchState state);

		EntityBase MemoryAddresses { get; }

		bool Validate();

		bool Verify();

		bool IsEnabled { get; }

		System.Collections.Generic.List<string> SupportedVersions { get; set; }

		bool DataFullyLoaded { get; set; }

		IStatusSink SelectedLoadingMethod { get; set; }
	}

	/// <summary>
	/// The values are set explicitly, so Off is stored as 0 and On as 1 when treated as integers.
	/// </summary>
	internal enum SwitchState : int
	{
		Off = 0,
		On = 1
	}

	public enum NotifyIconMessage : int
	{
		Add,
		Modify,
		Delete,
		SetFocus,
		SetVersion
	}

	internal enum Phase : int
	{
		First = 0,
		Second = 1,
		Third = 2,
		Confirm = 4,
		Question = 4,
		Fourth = 3
	}
}
