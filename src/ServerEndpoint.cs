/*
 * Holds one connection target (host, port, protocol, script and an IP-address flag) and renders it
 * as a single string. The overloads that omit the script take it from StringTable, and those that
 * omit the flag derive it from an IntConstants value, treating any nonzero value as true.
 */
namespace App2 {
    internal sealed class ServerEndpoint {
        internal ServerEndpoint(string hostname, string port, string protocol) {
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = StringTable.GetString(16664);
            // This overload reads a different IntConstants entry from the overload that takes a
            // script, so the two default flags can differ.
            UseIPAddress = IntConstants.Get(26040) != 0;
        }

        internal ServerEndpoint(string hostname, string port, string protocol, bool useIPAddress) {
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = StringTable.GetString(16664);
            UseIPAddress = useIPAddress;
        }

        internal ServerEndpoint(string hostname, string port, string protocol, string script) {
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = script;
            UseIPAddress = IntConstants.Get(26044) != 0;
        }

        internal ServerEndpoint(string hostname, string port, string protocol, string script, bool useIPAddress) {
            Hostname = hostname;
            Port = port;
            Protocol = protocol;
            Script = script;
            UseIPAddress = useIPAddress;
        }

        /// <summary>
        /// The setters are private, so values never change after construction.
        /// </summary>
        internal string Hostname { get; private set; }
        internal string Port { get; private set; }
        internal string Protocol { get; private set; }
        internal string Script { get; private set; }
        internal bool UseIPAddress { get; private set; }

        public override string ToString() {
            // The array size and each slot index come from IntConstants, and the slots alternate
            // between a property value and a fixed StringTable string before being joined.
            string[] d = StringArrayFactory.CreateStringArray(IntConstants.Get(26000));
            d[IntConstants.Get(26004)] = Hostname;
            d[IntConstants.Get(26008)] = StringTable.GetString(16497);
            d[IntConstants.Get(26012)] = Port;
            d[IntConstants.Get(26016)] = StringTable.GetString(14936);
            d[IntConstants.Get(26020)] = Protocol;
            d[IntConstants.Get(26024)] = StringTable.GetString(16642);
            d[IntConstants.Get(26028)] = Script;
            d[IntConstants.Get(26032)] = StringTable.GetString(16645);
            d[IntConstants.Get(26036)] = UseIPAddress.ToString();
            return StringConcatenator.ConcatenateStrings(d);
        }
    }
}
