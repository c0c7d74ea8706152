/*
 * Static slot for one StreamResourceInfo resource stream; null until something assigns it.
 */
using System.Windows.Resources;

namespace App2
{
	internal sealed class ImageResource
	{
		internal static StreamResourceInfo Value;
	}
}
