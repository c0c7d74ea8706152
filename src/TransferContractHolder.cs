/*
 * Holds the shared future-transfer contract reference; it is null until some caller sets it.
 */
namespace App2 {
	internal sealed class TransferContractHolder {
		internal static FMRTEService.ServiceFutureTransferContract CurrentTransferContract;
	}
}
