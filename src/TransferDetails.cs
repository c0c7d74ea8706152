/*
 * Pairs one TransferInfo with its TransferDate so the two travel together as one value. The
 * constructor stores both through the properties, whose setters only assign the fields, so nothing
 * is checked or changed on the way in.
 */
namespace App2 {
    using System.Diagnostics;
    using FMRTE_Framework.GameObjects;

    internal sealed class TransferDetails {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransferInfo info;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransferDate date;

        internal TransferDetails(TransferInfo info, TransferDate date) {
            this.Info = info;
            this.Date = date;
        }

        internal TransferInfo Info {
            get {
                return this.info;
            }
            set {
                this.info = value;
            }
        }

        internal TransferDate Date {
            get {
                return this.date;
            }
            set {
                this.date = value;
            }
        }
    }
}
