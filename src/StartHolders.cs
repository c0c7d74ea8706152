/*
 * Small shared members that the start, the logging set-up, the settings tree and the embedded
 * library loader call: casts, comparisons, a concatenation, a whole-stream read, the JSON entry
 * points, and two static slots that stay null until code assigns them.
 */
using System;
using System.IO;
using System.Text;
using log4net.Core;
using log4net.Repository;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json.Linq;

namespace App2
{
	internal sealed class StringConcatenation
	{
		internal static string Concatenate(string first, string second) => string.Concat(first, second);
	}

	internal sealed class LoggerCaster
	{
		internal static Logger Cast(ILogger logger) => (Logger)logger;
	}

	internal sealed class HierarchyCaster
	{
		internal static Hierarchy Cast(ILoggerRepository repository) => (Hierarchy)repository;
	}

	internal sealed class LogLevelEquality
	{
		internal static bool AreEqual(Level first, Level second) => first == second;
	}

	internal sealed class DateTimeComparer
	{
		internal static bool IsSameDateTime(DateTime first, DateTime second) => first == second;
	}

	internal sealed class JValueCaster
	{
		internal static JValue Cast(object value) => (JValue)value;
	}

	internal sealed class DynamicJsonFromText
	{
		internal static object InvokeStub(string json) => DynamicJson.GetDynamicJsonObject(json);
	}

	internal sealed class DynamicJsonFromBytes
	{
		internal static object InvokeStub(byte[] buffer, Encoding encoding) => DynamicJson.GetDynamicJsonObject(buffer, encoding);
	}

	internal sealed class StreamHelper
	{
		/// <summary>
		/// Reads the stream from the given position to its end.
		/// </summary>
		internal static byte[] ReadAllBytes(int start, Stream stream)
		{
			stream.Position = start;
			using (MemoryStream buffer = new MemoryStream())
			{
				stream.CopyTo(buffer);
				return buffer.ToArray();
			}
		}
	}

	internal sealed class NoResolvedAssembly
	{
		internal static System.Reflection.Assembly Current;
	}

	internal sealed class NullByteArray
	{
		internal static byte[] Value;
	}
}
