/*
 * Holds a shared CultureInfo that stays null until some caller assigns one.
 */
namespace App2 {
	internal sealed class CultureHolder {
		internal static System.Globalization.CultureInfo ActiveCulture;
	}
}
