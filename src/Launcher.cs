/*
 * Performs startup: after two initialization calls, it builds a data folder under the executable's
 * directory and stops with an error box unless at least one of two data files exists there. It
 * then configures the root logger and scans the arguments. A matching switch starts the full App3
 * application; otherwise the Mini_FMRTE app runs. Any exception is shown in a message box instead
 * of propagating.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Mini_FMRTE;

namespace App2
{
	internal sealed class Launcher
	{
		private enum StartupMode
		{
			First = 0,
			Second = 1,
			Third = 2
		}
		[STAThread]
		[DebuggerNonUserCode]
		private static void Main(string[] args)
		{
			Bootstrap.Initialize();
			EnvironmentSetup.Initialize();
			try
			{
				string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
				string dataDirectory = System.IO.Path.Combine(baseDirectory, StringTable.Get(58581));
				string primaryFile;
				string secondaryFile;
				primaryFile = System.IO.Path.Combine(dataDirectory, StringTable.Get(16060), StringTable.Get(58592));
				secondaryFile = System.IO.Path.Combine(dataDirectory, StringTable.Get(58611), StringTable.Get(58592));
				try
				{
					// If this fails, the error is swallowed and startup continues with the
					// existing current directory.
					Directory.SetCurrentDirectory(baseDirectory);
				}
				catch
				{
				}
				// Startup aborts only when both files are missing.
				if (!System.IO.File.Exists(primaryFile) && !System.IO.File.Exists(secondaryFile))
				{
					MessageBox.Show(StringTable.Get(58636), StringTable.Get(4003), MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
				LoggingConfigurator.ConfigureRootLogger();
				bool flag = false;
				string[] array = args;
				for (int i = 0; i < array.Length; i++)
				{
					string argument = array[i];
					// The match ignores case, and the switch counts wherever it appears, even if
					// repeated.
					if (argument.Equals(StringTable.Get(58745), StringComparison.OrdinalIgnoreCase))
					{
						flag = true;
					}
				}
				if (flag == true)
				{
					RunFullApplication();
				}
				else
				{
					RunMiniApplication();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, StringTable.Get(58768), MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}
		private static bool IsEnabled()
		{
			return true;
		}
		private static void RunFullApplication()
		{
			App3 application = new App3();
			application.InitializeApplication();
			application.Run();
		}
		private static void RunMiniApplication()
		{
			Mini_FMRTE.App app = new Mini_FMRTE.App();
			AppSetup.Initialize(app);
			app.Run();
		}
	}
}
