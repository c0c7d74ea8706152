/*
 * Keeps a current item with a BlockingCollection made at construction; Payloads and History stay
 * null until assigned.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace App2
{
	internal sealed class WorkQueue<T>
	{
		internal Choice Owner;

		internal T Current;

		internal IEnumerable<T> Items;

		internal IDictionary<T, byte[]> Payloads;

		private byte[] buffer = ProgressHolder90.Value;

		internal IList<T> History = null;

		internal WorkQueue()
		{
			Items = new BlockingCollection<T>();
		}
	}
}
