/*
 * Shares one BackgroundWorker across callers; reassigning it replaces the reference for all of
 * them.
 */
namespace App2 {
	internal sealed class WorkerHolder {
		internal static System.ComponentModel.BackgroundWorker WorkerThread;
	}
}
