/*
 * Stores two integer vtable signatures and a PointerPath address describing an object in memory;
 * the properties are plain accessors over private fields.
 */
namespace App2
{
	internal class ObjectLayout
	{
		internal ObjectLayout()
		{
		}

		/// <summary>
		/// Virtual so that a subclass can change how the object signature is read or stored, as
		/// ExtendedObjectLayout does.
		/// </summary>
		internal virtual int ObjectVTableSignrature
		{
			get
			{
				return this.objectVTableSignature;
			}
			set
			{
				this.objectVTableSignature = value;
			}
		}

		internal int ListVTableSignrature
		{
			get
			{
				return this.listVTableSignature;
			}
			set
			{
				this.listVTableSignature = value;
			}
		}

		internal PointerPath Address
		{
			get
			{
				return this.address;
			}
			set
			{
				this.address = value;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int objectVTableSignature;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int listVTableSignature;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private PointerPath address;
	}
}
