/*
 * Holds details about an attached game process: the Process object, a pointer, an identifier, an
 * end point, version text, a file name and a WSM flag. Every property passes straight through to
 * its backing field with no checks, so callers must fill the values in themselves.
 */
using System;
using System.Diagnostics;

namespace App2 {
	internal sealed class ModuleInfo {
		public System.IO.Stream DataStream;
		#region Public Fields
		/// <summary>
		/// Set once from a stored constant when the object is created.
		/// </summary>
		public SwitchState LoaderContext = (SwitchState)IntConstants.Get(28628);
		#endregion Public Fields

		#region Private Fields
		/// <summary>
		/// Keeps these fields out of debugger variable windows; the public properties still show
		/// their values.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Diagnostics.Process process;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr pointer;
		private int identifier;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int endPoint;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String versionDescription;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String fileName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean isWsm;
		#endregion Private Fields

		#region Public Properties
		public System.Diagnostics.Process Process {
			get => process;
			set => process = value;
		}
		public System.IntPtr Pointer {
			get => pointer;
			set => pointer = value;
		}
		public int Identifier {
			get {
				return identifier;
			}
			set {
				identifier = value;
			}
		}
		public int EndPoint {
			get => endPoint;
			set => endPoint = value;
		}
		public int ByteCount {
			get {
				// Fetched from IntConstants on every read rather than stored in a field.
				return IntConstants.Get(28624);
			}
		}
		public String VersionDescription {
			get => versionDescription;
			set => versionDescription = value;
		}

		public string FileName {
			get => fileName;
			set => fileName = value;
		}

		public bool isWSM {
			get => isWsm;
			set => isWsm = value;
		}
		#endregion Public Properties
	}
}
