/*
 * Small members that the machine key, the licence code and the online-service client call by
 * name: the generator's empty-slot marker, the WMI object cast, the request kinds, the service's
 * base address (read from the settings), the request texts the client writes, the settings' debug
 * flag and licence-check time, the parts of a licence server's entry and of a check's result. Each
 * passes straight through to the member its name implies and keeps no state.
 */
using System;
using System.Management;
using FMRTE_Framework.Converters;
using FMRTE_Framework.Settings;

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

    internal sealed class SharedInstanceHolder39
    {
        internal static DateTime Invoke(Config config) => config.LastLicenseCheck;
    }

    internal sealed class SharedInstanceHolder24
    {
        internal static void Invoke(Config config, DateTime value) => config.LastLicenseCheck = value;
    }

    internal sealed class StateHolderHundredSeven
    {
        internal static void Invoke(Config config) => config.Save();
    }

    internal sealed class GlyphHolder
    {
        internal static bool Invoke(UrlBuilder server) => server.UseIPAddress;
    }

    /// <summary>
    /// The part SendPostRequest resolves through DNS: the host name, the one part in which the
    /// two licence servers differ.
    /// </summary>
    internal sealed class PortPartFormatter
    {
        internal static string Invoke(UrlBuilder server) => server.Hostname;
    }

    internal sealed class ScriptPartFormatter
    {
        internal static string Invoke(UrlBuilder server) => server.Script;
    }

    internal sealed class ProtocolPartFormatter
    {
        internal static string Invoke(UrlBuilder server) => server.Protocol;
    }

    /// <summary>
    /// The part the request address starts with; of the entry's five parts it is the one the
    /// other getters leave.
    /// </summary>
    internal sealed class BlurTag
    {
        internal static string Invoke(UrlBuilder server) => server.Port;
    }

    internal sealed class ProgressHolder61
    {
        internal static bool IsBase64(string text) => text.IsBase64();
    }

    internal sealed class InsigniaHolder
    {
        internal static StageLevel Invoke(OperationResult result) => result.Status;
    }

    internal sealed class Marker53
    {
        internal static string Invoke(OperationResult result) => result.Message;
    }
}
