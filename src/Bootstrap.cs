/*
 * The two calls that Launcher makes before anything else. Bootstrap prepares the hidden tables,
 * which in this build are plain stand-ins holding no table (see HiddenTables.cs), so it has
 * nothing to load. EnvironmentSetup unpacks and hooks the embedded libraries.
 */
namespace App2
{
	internal static class Bootstrap
	{
		internal static void Initialize()
		{
		}
	}

	internal static class EnvironmentSetup
	{
		internal static void Initialize()
		{
			EmbeddedAssemblyLoader2.Initialize();
		}
	}
}
