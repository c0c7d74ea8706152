/*
 * Small members that the machine key, the licence code and the online-service client call by
 * name: the generator's empty-slot marker, the WMI object cast, the request kinds, the service's
 * base address (read from the settings), the string joins the key and its messages are built
 * with, and the request texts the client writes. Each passes straight through to the member its
 * name implies and keeps no state.
 */
using System.Management;

namespace App2
{
    /// <summary>
    /// The marker MachineKeyGenerator's instance slot starts as; it stays null, so the first
    /// GetInstance finds the slot empty and builds the generator.
    /// </summary>
    internal sealed class ClauseCache
    {
        internal static readonly MachineKeyGenerator Clause;
    }

    internal sealed class ManagementObjectCaster
    {
        internal static ManagementObject CastTo(object value) => (ManagementObject)value;
    }

    internal static class StringJoiner
    {
        internal static string JoinThreeStrings(string first, string second, string third) => string.Concat(first, second, third);
    }

    // StringArrayFactory repeats the one in MultimediaTimer_cs.cs, which is not yet in the build;
    // this copy goes when that file comes in.
    internal sealed class StringArrayFactory
    {
        internal static string[] CreateStringArray(int value) => new string[value];
    }

    internal sealed class StringConcatenator
    {
        /// <summary>
        /// Joins the parts in index order; a null slot adds nothing.
        /// </summary>
        internal static string ConcatenateStrings(string[] parts) => string.Concat(parts);
    }

    /// <summary>
    /// ApiClient writes the member's name as the request's method.
    /// </summary>
    internal enum StatusKind
    {
        GET,
        POST
    }

    /// <summary>
    /// The online service's base address, taken from the settings each time it is read.
    /// </summary>
    internal static class URLs
    {
        internal static string BaseURL => AppPaths.Configuration.ServiceAddress;
    }

    internal sealed partial class ApiClient
    {
        private const string ACCESSTOKEN = "access_token";
        private const string CONTENTTYPE = "application/x-www-form-urlencoded";
        private const string ERRORMSG = "WebException";
        private const string QUESTIONMARK = "?";
        private const string EQUAL = "=";
        private const string STRAMPERSAND = "&";
    }
}
