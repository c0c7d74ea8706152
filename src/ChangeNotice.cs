/*
 * A static EventArgs slot shared by all callers; starts null until assigned.
 */
using System;

namespace App2
{
	internal sealed class ChangeNotice
	{
		internal static EventArgs Value;
	}
}
