/*
 * Holds a mutable integer index and description text, and produces its text form by passing itself
 * to EntryFormatter.Format.
 */
using System;

namespace App2
{
    public sealed class IndexEntry
    {
		/// <summary>
		/// The backing fields are hidden from debugger windows, so only the Index and Description
		/// properties show there.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 index;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String description;
        public IndexEntry() 
        {

        }
        public System.Int32 Index { get { return this.index; } set { this.index = value;}}
        public System.String Description { get { return this.description; } set { this.description = value;}}

        public override String ToString()
        {
            return EntryFormatter.Format(this);
        }

    }
}
