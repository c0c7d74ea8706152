/*
 * Stores a single reflected ConstructorInfo shared by all callers; it stays null until set.
 */
namespace App2 {
	internal sealed class ConstructorHolder {
		internal static System.Reflection.ConstructorInfo TypeConstructor;
	}
}
