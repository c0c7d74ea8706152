/*
 * Holds a remote script endpoint's host, port, protocol, script path and IP-address flag, all set
 * once by one of four constructors and read back through properties. Constructors that omit the
 * script path or the flag fill them from the shared StringTable and IntConstants lookups. ToString
 * joins the five values with separator text into one line.
 */
using System.Text;

namespace App2
{
	internal sealed class UrlBuilder
	{
        /// <summary>
        /// The script path and the IP-address flag both come from lookups here; the flag is true
        /// when the looked-up integer is nonzero.
        /// </summary>
        internal UrlBuilder(string hostname, string port, string protocol)
				{
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = StringTable.GetString(16664);
            UseIPAddress = IntConstants.Get(63880) != 0;
        }

        internal UrlBuilder(string hostname, string port, string protocol, bool useIPAddress)
				{
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = StringTable.GetString(16664);
            UseIPAddress = useIPAddress;
        }

        /// <summary>
        /// The default flag is read from a different IntConstants entry than the three-argument
        /// constructor uses, so the two defaults can differ.
        /// </summary>
        internal UrlBuilder(string hostname, string port, string protocol, string script)
				{
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = script;
            UseIPAddress = IntConstants.Get(63884) != 0;
        }

        internal UrlBuilder(string hostname, string port, string protocol, string script, bool useIPAddress)
				{
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = script;
            UseIPAddress = useIPAddress;
        }

        /// <summary>
        /// The setters are private and only the constructors call them, so values never change
        /// after construction; nothing is validated, so null or empty strings are stored as given.
        /// </summary>
        internal string Hostname
        {
            get { return hostname; }
            private set { hostname = value; }
        }

        internal string Port
        {
            get { return port; }
            private set { port = value; }
        }

        internal string Protocol
        {
            get { return protocol; }
            private set { protocol = value; }
        }

        internal string Script
        {
            get { return script; }
            private set { script = value; }
        }

        internal bool UseIPAddress
        {
            get { return useIPAddress; }
            private set { useIPAddress = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string hostname;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string port;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string protocol;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string script;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool useIPAddress;

		/// <summary>
		/// The array length and every slot index come from IntConstants lookups. The five values go
		/// in alternating with separator strings from StringTable, and the array is then
		/// concatenated in index order.
		/// </summary>
		public override string ToString()
		{
            string[] d = StringArrayFactory.CreateStringArray(IntConstants.Get(63840));
            d[IntConstants.Get(63844)] = Hostname;
            d[IntConstants.Get(63848)] = StringTable.GetString(16497);
            d[IntConstants.Get(63852)] = Port;
            d[IntConstants.Get(63856)] = StringTable.GetString(14936);
            d[IntConstants.Get(63860)] = Script;
            d[IntConstants.Get(63864)] = StringTable.GetString(16642);
            d[IntConstants.Get(63868)] = Protocol;
            d[IntConstants.Get(63872)] = StringTable.GetString(16645);
            // Boolean.ToString renders the flag as "True" or "False".
            d[IntConstants.Get(63876)] = UseIPAddress.ToString();
            return StringConcatenator.ConcatenateStrings(d);
        }
    }
}
