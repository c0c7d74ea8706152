/*
 * Builds one bindable display row for a player's transfer. The constructor stores the player,
 * looks up a Transfer from it and calls RefreshDerivedFields, which hands this row and values
 * drawn from both to helper calls. The six display properties raise PropertyChanged when set,
 * while PlayerAdd, Transfer and Player change without notice.
 */
namespace App2 {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using FMRTE_Framework.GameObjects;

    internal sealed partial class TransferRow : INotifyPropertyChanged {

        private string displayedName;

        private string sellerTeam;

        private string buyerTeam;

        private DateTime date;

        private int value;

        private uint playerAdd;

        private string transferType;

        /// <summary>
        /// Obtained from the player in the constructor; RefreshDerivedFields reads it, so it must
        /// be set before that method runs.
        /// </summary>
        private Transfer transfer;

        private Player player;

        private bool stateFlag;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PropertyChangedEventHandler propertyChanged;

        public TransferRow(Player player) {
            this.stateFlag = IntConstants.Get(98580) != 0;

            // Order matters here: the player must be stored first because the transfer lookup and
            // RefreshDerivedFields both read it, and the transfer must exist before
            // RefreshDerivedFields walks it.
            this.player = player;
            this.transfer = PlayerTransferReader.Fetch(player);

            this.stateFlag = IntConstants.Get(98584) != 0;

            this.RefreshDerivedFields();

            this.stateFlag = IntConstants.Get(98588) != 0;
        }

        public uint PlayerAdd {
            get {
                return this.playerAdd;
            }
            set {
                this.playerAdd = value;
            }
        }

        /// <summary>
        /// Makes seven calls, each handing this row to a helper along with one value taken from the
        /// player or the transfer. Call it again after replacing Player or Transfer, because those
        /// setters don't.
        /// </summary>
        internal void RefreshDerivedFields() {
            TransferRowDisplayedNameSetter.Write(this, FullNameReader.Fetch(this.player));

            TransferRowPlayerAddressSetter.Write(this, this.player.RecordAddress);

            // This line and the next run the same chain on the transfer, differing only in the
            // middle step, and turn the final result into a string with ToString before passing it
            // on.
            TransferRowSellerTeamSetter.Write(this, ClubShortNameReader.Fetch(TeamClubReader.Fetch(TransferFromTeamReader.Fetch(TransferInfoReader.Fetch(this.transfer)))).ToString());

            TransferRowBuyerTeamSetter.Write(this, ClubShortNameReader.Fetch(TeamClubReader.Fetch(TransferToTeamReader.Fetch(TransferInfoReader.Fetch(this.transfer)))).ToString());

            TransferRowDateSetter.Write(this, TransferDateReader.Fetch(TransferDateRecordReader.Fetch(this.transfer)));

            TransferRowValueSetter.Write(this, TransferFeeValueReader.Fetch(TransferInfoReader.Fetch(this.transfer)));

            TransferRowTypeSetter.Write(this, TransferInfoTypeReader.Fetch(TransferInfoReader.Fetch(this.transfer)).ToString());
        }

        public string DisplayedName {
            get {
                return this.displayedName;
            }
            set {
                this.displayedName = value;
                // The string must match the property name exactly or bindings won't refresh, as in
                // each setter below; the event fires even when the new value equals the old one.
                this.OnPropertyChanged("DisplayedName");
            }
        }

        public string SellerTeam {
            get {
                return this.sellerTeam;
            }
            set {
                this.sellerTeam = value;
                this.OnPropertyChanged("SellerTeam");
            }
        }

        public string BuyerTeam {
            get {
                return this.buyerTeam;
            }
            set {
                this.buyerTeam = value;
                this.OnPropertyChanged("BuyerTeam");
            }
        }

        public DateTime Date {
            get {
                return this.date;
            }
            set {
                this.date = value;
                this.OnPropertyChanged("Date");
            }
        }

        public int Value {
            get {
                return this.value;
            }
            set {
                this.value = value;
                this.OnPropertyChanged("Value");
            }
        }

        public string TransferType {
            get {
                return this.transferType;
            }
            set {
                this.transferType = value;
                this.OnPropertyChanged("TransferType");
            }
        }

        public Transfer Transfer {
            get {
                return this.transfer;
            }
            // Setting this neither notifies nor reruns RefreshDerivedFields, so the displayed
            // columns keep the old transfer's values until that method is called.
            set {
                this.transfer = value;
            }
        }

        public Player Player {
            get {
                return this.player;
            }
            set {
                this.player = value;
            }
        }

        /// <summary>
        /// Both accessors read the current list, build a new one, and install it only if no other
        /// thread changed the field in the meantime.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                PropertyChangedEventHandler a = this.propertyChanged;
                PropertyChangedEventHandler d;
                do {
                    d = a;
                    PropertyChangedEventHandler e = (PropertyChangedEventHandler)Delegate.Combine(d, value);
                    // CompareExchange returns what the field held; if that isn't d, another thread
                    // won the race and the loop retries from that newer list.
                    a = Interlocked.CompareExchange(ref this.propertyChanged, e, d);
                } while (a != d);
            }
            remove {
                PropertyChangedEventHandler a = this.propertyChanged;
                PropertyChangedEventHandler d;
                do {
                    d = a;
                    // Removing a handler that was never added leaves the list as it was.
                    PropertyChangedEventHandler e = (PropertyChangedEventHandler)Delegate.Remove(d, value);
                    a = Interlocked.CompareExchange(ref this.propertyChanged, e, d);
                } while (a != d);
            }
        }
    }
}
