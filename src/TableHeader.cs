/*
 * Classifies a byte buffer as Before, Same or After by reading fixed positions, with every index,
 * threshold and result taken from IntConstants.Get. The one-argument Compare looks at data alone.
 * The two-argument form repeats similar checks, then tests data against reference and falls back
 * to arithmetic on two byte differences. The constructor sizes two arrays and sets two lengths
 * from the same lookups.
 */
namespace App2
{
	internal sealed class TableHeader
	{
		internal enum CompareResult
		{
			Before = 0,
			Same = 1,
			After = 2
		}

		internal readonly byte[] FirstTable;

		internal readonly byte[] SecondTable;

		internal uint FirstLength;

		internal uint SecondLength;

		internal TableHeader()
		{
			FirstTable = ByteArrayFactory.CreateByteArray(IntConstants.Get(56040));
			SecondTable = ByteArrayFactory.CreateByteArray(IntConstants.Get(56044));
			FirstLength = (uint)IntConstants.Get(56048);
			SecondLength = (uint)IntConstants.Get(56052);
		}

		/// <summary>
		/// Indexes data at fixed positions, so a buffer shorter than the largest index throws
		/// IndexOutOfRangeException and a null buffer throws NullReferenceException.
		/// </summary>
		internal static CompareResult Compare(byte[] data)
		{
			// When both byte pairs match, the test passes only if a third byte equals a constant;
			// when they differ, it passes if the looked-up fallback is nonzero.
			if ((data[IntConstants.Get(55792)] == data[IntConstants.Get(55796)] && data[IntConstants.Get(55800)] == data[IntConstants.Get(55804)] ? (data[IntConstants.Get(55808)] == IntConstants.Get(55812) ? 1 : 0) : IntConstants.Get(55816)) != 0)
			{
				return (CompareResult)IntConstants.Get(55820);
			}
			if ((data[IntConstants.Get(55824)] != data[IntConstants.Get(55828)] ? IntConstants.Get(55840) : (data[IntConstants.Get(55832)] == data[IntConstants.Get(55836)] ? 1 : 0)) != 0)
			{
				return (CompareResult)IntConstants.Get(55844);
			}
			if ((data[IntConstants.Get(55848)] < IntConstants.Get(55852) ? IntConstants.Get(55864) : (data[IntConstants.Get(55856)] < IntConstants.Get(55860) ? 1 : 0)) != 0)
			{
				return (CompareResult)IntConstants.Get(55868);
			}
			return (CompareResult)IntConstants.Get(55872);
		}

		internal static CompareResult Compare(byte[] data, byte[] reference)
		{
			if ((data[IntConstants.Get(55876)] == data[IntConstants.Get(55880)] && data[IntConstants.Get(55884)] == data[IntConstants.Get(55888)] ? (data[IntConstants.Get(55892)] == IntConstants.Get(55896) ? 1 : 0) : IntConstants.Get(55900)) != 0)
			{
				return (CompareResult)IntConstants.Get(55904);
			}
			if ((data[IntConstants.Get(55908)] != data[IntConstants.Get(55912)] ? IntConstants.Get(55924) : (data[IntConstants.Get(55916)] == data[IntConstants.Get(55920)] ? 1 : 0)) != 0)
			{
				return (CompareResult)IntConstants.Get(55928);
			}
			// Entered when data and reference agree at one index and a reference byte lies at or
			// above a lower bound and below an upper bound, or when the fallback constant is
			// nonzero.
			if ((data[IntConstants.Get(55932)] == reference[IntConstants.Get(55936)] && reference[IntConstants.Get(55940)] >= IntConstants.Get(55944) ? (reference[IntConstants.Get(55948)] < IntConstants.Get(55952) ? 1 : 0) : IntConstants.Get(55956)) != 0)
			{
				if ((data[IntConstants.Get(55960)] != reference[IntConstants.Get(55964)] ? IntConstants.Get(55976) : (data[IntConstants.Get(55968)] == reference[IntConstants.Get(55972)] ? 1 : 0)) != 0)
				{
					return (CompareResult)IntConstants.Get(55980);
				}
				int firstDelta = reference[IntConstants.Get(55984)] - data[IntConstants.Get(55988)];
				int secondDelta = reference[IntConstants.Get(55992)] - data[IntConstants.Get(55996)];
				// A difference below the threshold is multiplied by a looked-up factor before the
				// final test.
				if (firstDelta < IntConstants.Get(56000))
				{
					firstDelta *= IntConstants.Get(56004);
				}
				if (secondDelta < IntConstants.Get(56008))
				{
					secondDelta *= IntConstants.Get(56012);
				}
				if ((firstDelta >= IntConstants.Get(56016) ? IntConstants.Get(56024) : (secondDelta < IntConstants.Get(56020) ? 1 : 0)) != 0)
				{
					return (CompareResult)IntConstants.Get(56028);
				}
				return (CompareResult)IntConstants.Get(56032);
			}
			return (CompareResult)IntConstants.Get(56036);
		}
	}
}
