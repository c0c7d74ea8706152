/*
 * Small members that the settings and text helpers call by name: the readers of the distance unit
 * and attribute factor that the configuration keeps and the joining of a string array's parts
 * into one string. Each passes straight through to the member its name
 * implies and keeps no state.
 */
namespace App2
{
	internal sealed class DistanceUnitReader
	{
		internal static int Get(FMRTE_Framework.Settings.Config config) => config.DistanceUnit;

		internal static int Invoke(FMRTE_Framework.Settings.Config config) => config.DistanceUnit;
	}

	internal sealed partial class AttributeFactorReader
	{
		internal static int Get(FMRTE_Framework.Settings.Config config) => config.AttributeFactor;
	}

	internal sealed class StringConcatenator
	{
		/// <summary>
		/// Joins the parts in index order; a null slot adds nothing.
		/// </summary>
		internal static string ConcatenateStrings(string[] parts) => string.Concat(parts);
	}
}
