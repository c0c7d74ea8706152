/*
 * Percent-encodes text, then swaps one sequence fetched from StringTable for another in the
 * encoded result.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using Newtonsoft;
using Newtonsoft.Json;

namespace App2
{
    static class UrlEscaper
    {
        internal static string Escape(string value)
        {
            // Null value throws in EscapeDataString; Replace matches against encoded output, not
            // the raw input.
            return Uri.EscapeDataString(value).Replace(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(55557), StringTable.cb063e64f6b522abe1318a66a59ec7f3b(55564));
        }
    }
}
