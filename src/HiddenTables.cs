/*
 * Stand-ins for the program's hidden tables. The program keeps its own strings and numbers out
 * of sight behind StringTable, IntConstants and ConstantTable; these stand-ins hold no table and
 * decode nothing. A text lookup gives the key itself as text (key 58581 gives "58581") and a
 * number lookup gives 0, so every caller runs unchanged and takes the branch that value gives.
 */
using System.Globalization;

namespace App2
{
	internal static class StringTable
	{
		internal static string Get(int key) => key.ToString(CultureInfo.InvariantCulture);

		internal static string GetString(int key) => Get(key);

		internal static string GetString(string key) => key;

		internal static string cb063e64f6b522abe1318a66a59ec7f3b(int key) => Get(key);
	}

	internal static class IntConstants
	{
		internal static int Get(int key) => 0;

		internal static long GetLong(int key) => 0L;

		internal static double GetDouble(int key) => 0.0;

		internal static int GetValue(int key) => 0;

		internal static int cd3bd7b5795880644f3626c5a208bb9f9(int key) => 0;
	}

	internal static class ConstantTable
	{
		internal static short ShortValue23;

		internal static short ShortValue32;

		internal static CategoryKind PrimaryMode;

		internal static CategoryKind SecondaryMode;

		internal static int Lookup(int key) => 0;

		internal static int Get(int key) => 0;

		/// <summary>
		/// The stand-in holds no second group to load; its values stay 0.
		/// </summary>
		internal static void InitializeSecondGroup()
		{
		}
	}

	/// <summary>
	/// A kind read from the hidden tables as a plain number; no member is named by the code.
	/// </summary>
	internal enum CategoryKind
	{
	}
}
