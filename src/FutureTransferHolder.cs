/*
 * Holds one future-transfer reference shared by every caller in the process; it stays null until
 * something assigns it.
 */
namespace App2 {
	internal sealed class FutureTransferHolder {
		internal static FMRTEService.ServiceFutureTransfer CurrentFutureTransfer;
	}
}
