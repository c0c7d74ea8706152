/*
 * Removes a named entry from a status source, picks a message from that source's title, and
 * applies the change only when something was removed. Any exception becomes the returned text
 * instead of propagating. The host also holds a slot kind fixed at construction and a nested cache
 * that tests types against one base type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
namespace App2 {
	internal sealed class ScriptHost {
		private SlotKind kind;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IDataSource version;
		private List<IStatusSource> statusSources = StatusSourceListHolder.Value;
		public ScriptHost() {
			kind = (SlotKind)IntConstants.Get(59528);
		}
		public SlotKind GetHost() {
			return kind;
		}
		internal IDataSource Version {
			get => version;
			private set => version = value;
		}
		/// <summary>
		/// Returns an empty string unless a message branch is taken or an exception is caught.
		/// </summary>
		public string RunAndReport(string name, string expectedTitle = "") {
			string result = "";
			try {
				IStatusSource source = NoStatusSource.Value;
				// The title checks below run after the removal.
				bool removed = source.Remove(name);
				// An empty title takes the first message whatever expectedTitle is.
				if (string.IsNullOrEmpty(source.Title)) {
					result = StringTable.GetString(39978);
				} else if ((byte)(string.IsNullOrEmpty(expectedTitle) ? IntConstants.Get(59520) : (expectedTitle.Equals(source.Title) ? 1 : 0) == IntConstants.Get(59516) ? 1 : 0) != 0) {
					result = StringTable.GetString(40053);
				}
				// Apply runs only when Remove reported success, whichever message was set.
				if (removed) source.Apply(IntConstants.Get(59524) != 0);
			} catch (Exception ex) {
				// A failure in Remove or Apply replaces any chosen message with the exception
				// text.
				result = ex.Message;
			}
			return result;
		}
		[Serializable]
		internal sealed class AssignabilityCache {
			public static Func<Type, bool> AssignablePrimary;
			public static Func<Type, bool> AssignableSecondary;
			public static readonly AssignabilityCache Instance = AssignabilityCacheFactory.Create();
			public AssignabilityCache() {
			}
			internal bool IsBaseAssignable(Type type) => Type.GetTypeFromHandle(VersionedDataSourceTypeHandle.GetTypeHandle()).IsAssignableFrom(type);
			/// <summary>
			/// Performs exactly the same check as IsBaseAssignable.
			/// </summary>
			internal bool IsBaseAssignableAlt(Type type) => Type.GetTypeFromHandle(VersionedDataSourceTypeHandle.GetTypeHandle()).IsAssignableFrom(type);
		}
	}
}
