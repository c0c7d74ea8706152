/*
 * The mini editor's application. AppSetup opens its window, MainWindow5 (FMRTE.xaml), when the
 * application runs.
 */
using System;
using System.Windows;

namespace Mini_FMRTE
{
	internal sealed class App : Application
	{
	}

	internal static class AppSetup
	{
		internal static void Initialize(App app)
		{
			app.StartupUri = new Uri("FMRTE.xaml", UriKind.Relative);
		}
	}
}
