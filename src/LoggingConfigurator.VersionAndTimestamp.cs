/*
 * The rest of LoggingConfigurator: the file-version line of the log header, and the text that
 * ExpiringValue renders once its interval has passed, which also restarts the interval.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

namespace App2
{
	internal sealed partial class LoggingConfigurator
	{
		private static string FileVersion => FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

		public sealed partial class ExpiringValue
		{
			private string RestartAndRender()
			{
				timestamp = DateTime.Now;
				return timestamp.ToString(CultureInfo.InvariantCulture);
			}
		}
	}
}
