/*
 * Keeps one WPF AdornerLayer reference shared by every caller; it stays null until assigned.
 */
namespace App2 {
	internal sealed class AdornerLayerHolder {
		internal static System.Windows.Documents.AdornerLayer ActiveAdornerLayer;
	}
}
