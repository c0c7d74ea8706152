/*
 * Keeps one shared SkinInfo reference in a static field; it stays null until assigned.
 */
namespace App2 {
	internal sealed class SkinHolder {
		internal static FMRTE_GUI.Pages.SkinInfo CurrentSkin;
	}
}
