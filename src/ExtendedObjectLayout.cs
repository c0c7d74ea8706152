/*
 * Layout whose object signature is unavailable: reading it always throws and setting it is
 * ignored, while five integers and defaultValue carry extra data.
 */
using System;

namespace App2
{
	internal sealed partial class ExtendedObjectLayout : ObjectLayout
	{
		internal ExtendedObjectLayout()
		{
		}

		internal override int ObjectVTableSignrature
		{
			get
			{
				throw new Exception(StringTable.GetString(44199));
			}
			set
			{
			}
		}

		internal int firstValue;

		internal int secondValue;

		internal int thirdValue;

		internal int fourthValue;

		internal int fifthValue;

		internal int defaultValue = IntConstants.Get(62468);
	}
}
