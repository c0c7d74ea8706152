/*
 * Nested helpers for MainWindow4 that show modal message boxes and ConfirmDialog windows and test
 * favourites, stadium stands, clubs, players, staff, nations and kits. The small context classes
 * each hold one id or message, set by the caller, and expose a method that compares an object
 * against it; such methods fit Predicate or dispatcher callback delegates. DelegateCache is a
 * single shared instance whose methods are stateless. Its static fields hold delegates bound to
 * that instance, created on first use and then reused. The dialog methods take and ignore an
 * object state and return ObjectHolder.Value, so they match DispatcherOperationCallback.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using FMRTE_Core.Managers;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class MainWindow4
    {
        /// <summary>
        /// Message and Caption must be set before ShowMessage runs, because the callback reads only
        /// these fields.
        /// </summary>
        private sealed class ErrorDialogContext
        {
            public string Message;
            public string Caption;

            /// <summary>
            /// The state argument is ignored; MessageBox.Show is modal, so this returns only after
            /// the user closes the box.
            /// </summary>
            internal object ShowMessage(object state)
            {
                MessageBox.Show(Message, Caption, (MessageBoxButton)IntConstants.Get(118059), (MessageBoxImage)IntConstants.Get(118063));
                return ObjectHolder.Value;
            }
        }

        /// <summary>
        /// Holds a single exception so it can be passed between a caller and a callback as one
        /// object.
        /// </summary>
        private sealed class ErrorState
        {
            public Exception Error;

            // HandleUnhandledException queues this; the window's ErrorDialog shows the error.
            internal object ShowError(object state) => new ErrorDialog { Error = Error }.ShowError(state);
        }

        /// <summary>
        /// The instance methods use no instance fields, so any delegate bound to Instance gives the
        /// same result.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            /// <summary>
            /// Every static delegate field starts null and is filled on first use with the ??=
            /// pattern seen in GetFirstStandType; rebuilding one only creates an equivalent
            /// delegate bound to the same Instance.
            /// </summary>
            public static DispatcherOperationCallback ClearPanelCallback;
            public static DispatcherOperationCallback RefreshGridCallback;
            public static Predicate<FavoriteItem> IsFavoriteNameMatch;
            public static Predicate<FavoriteItem> IsFavoriteCodeMatch;
            public static Predicate<FavoriteItem> IsFavoriteTypeMatch;
            public static Predicate<FavoriteItem> IsFavoriteKeyMatch;
            public static DispatcherOperationCallback ReloadCallback;
            public static DispatcherOperationCallback SaveCallback;
            public static DispatcherOperationCallback CloseCallback;
            public static Func<StadiumStand, bool> HasCoverStand;
            public static Func<Stadium, bool> HasStands;
            public static Func<StadiumStand, bool> IsStandTypeOne;
            public static Func<Stadium, StadiumStandType> SelectStandType;
            public static Predicate<Club> ClubIsActive;
            public static Predicate<Club> ClubIsInactive;
            public static Predicate<Club> ClubIsDefunct;
            public static Predicate<Club> ClubIsSuspended;
            public static Predicate<Player> PlayerIsActive;
            public static DispatcherOperationCallback ResetViewCallback;
            public static DispatcherOperationCallback RefreshPanelCallback;
            public static DispatcherOperationCallback ApplyFilterCallback;
            public static DispatcherOperationCallback ClearSelectionCallback;
            public static DispatcherOperationCallback ShowStatusCallback;
            public static KeyboardFocusChangedEventHandler FocusChangedHandler;
            public static Func<KitAndColours, bool> IsKitSelected;
            public static Predicate<KitAndColours> IsKitMatch;
            public static Func<KitAndColours, bool> IsColourSelected;
            public static Predicate<KitAndColours> IsHomeKit;
            public static Predicate<KitAndColours> IsAwayKit;
            public static DispatcherOperationCallback ApplyKitCallback;
            /// <summary>
            /// The cached delegates are bound to this object, so it has to exist before any of them
            /// is created.
            /// </summary>
            public static readonly DelegateCache Instance = DelegateCacheFactory.Create();

            /// <summary>
            /// The static string.Equals returns true when both strings are null and false when only
            /// one is, so a favourite with no FavoriteItemTypeReader value never matches a non-null table entry.
            /// </summary>
            internal bool IsFavoriteNamed(FavoriteItem item)
            {
                return string.Equals(FavoriteItemTypeReader.Invoke(item), StringTable.Get(3618), (StringComparison)IntConstants.Get(118391));
            }

            /// <summary>
            /// Same test as IsFavoriteNamed; only the StringTable entry and the comparison constant
            /// differ.
            /// </summary>
            internal bool IsFavoriteAlias(FavoriteItem item)
            {
                return string.Equals(FavoriteItemTypeReader.Invoke(item), StringTable.Get(3629), (StringComparison)IntConstants.Get(118395));
            }

            internal bool IsFavoriteTitle(FavoriteItem item)
            {
                return string.Equals(FavoriteItemTypeReader.Invoke(item), StringTable.Get(156957), (StringComparison)IntConstants.Get(118399));
            }

            /// <summary>
            /// The message and caption are the same in all the MessageBox helpers here; they differ
            /// only in the button and image constants.
            /// </summary>
            internal object ShowInfoMessage(object state)
            {
                MessageBox.Show(StringTable.Get(106716), StringTable.Get(182906), (MessageBoxButton)IntConstants.Get(118403), (MessageBoxImage)IntConstants.Get(118407));
                return ObjectHolder.Value;
            }

            /// <summary>
            /// The main window is reset before GameDatabase.LoadState changes, and both happen
            /// before the dialog opens, so the new state is already set while it is shown. The
            /// dialog's result is never read.
            /// </summary>
            internal object ShowEditDialog(object state)
            {
                MainWindow4.GetInstance().Reset();
                GameDatabase.LoadState = (StageKind)IntConstants.Get(118411);
                ConfirmDialog dialog = new ConfirmDialog();
                ClubKitsLoader.Invoke(dialog, StringTable.Get(187340));
                KitInfoTextSetter.Invoke(dialog, StringTable.Get(187401));
                dialog.Height = IntConstants.GetDouble(118415);
                SharedInstanceHolder97.Invoke(dialog, StringTable.Get(71315));
                KitInfoOptionSetter.Invoke(dialog, IntConstants.Get(118423) != 0);
                ProgressHolder.Invoke(dialog, IntConstants.Get(118427) != 0);
                dialog.ShowDialog();
                return ObjectHolder.Value;
            }

            /// <summary>
            /// Builds the same dialog as ShowEditDialog, but without the reset or the load-state
            /// change, and takes its height from a different constant.
            /// </summary>
            internal object ShowDialogWithResult(object state)
            {
                ConfirmDialog dialog = new ConfirmDialog();
                ClubKitsLoader.Invoke(dialog, StringTable.Get(187340));
                KitInfoTextSetter.Invoke(dialog, StringTable.Get(187401));
                dialog.Height = IntConstants.GetDouble(118431);
                SharedInstanceHolder97.Invoke(dialog, StringTable.Get(71315));
                KitInfoOptionSetter.Invoke(dialog, IntConstants.Get(118439) != 0);
                ProgressHolder.Invoke(dialog, IntConstants.Get(118443) != 0);
                dialog.ShowDialog();
                return ObjectHolder.Value;
            }

            /// <summary>
            /// A stand type of 0 returns a fixed flag. For other types, the equality test is turned
            /// into 1 or 0 and compared with a constant, so the constant decides whether the result
            /// means "type equals" or "type differs".
            /// </summary>
            internal bool IsCoverStand(StadiumStand stand)
            {
                byte standType = (byte)stand.StandType;
                if (standType == 0)
                {
                    return IntConstants.Get(118459) != 0;
                }
                return (standType == IntConstants.Get(118451) ? 1 : 0) == IntConstants.Get(118455);
            }

            /// <summary>
            /// Whether any of the stadium's stands passes IsStandTypeTwo, so that GetFirstStandType
            /// finds one.
            /// </summary>
            internal bool HasAnyStand(Stadium stadium)
            {
                return NearbyStadiumReader.Invoke(stadium).Stands.Any(Instance.IsStandTypeTwo);
            }

            /// <summary>
            /// First throws InvalidOperationException when the stadium has no stands or none passes
            /// IsStandTypeTwo. The predicate is created on the first call and cached in
            /// IsStandTypeOne for later calls.
            /// </summary>
            internal StadiumStandType GetFirstStandType(Stadium stadium)
            {
                return NearbyStadiumReader.Invoke(stadium).Stands.First(IsStandTypeOne ?? (IsStandTypeOne = new Func<StadiumStand, bool>(Instance.IsStandTypeTwo))).StandType;
            }

            /// <summary>
            /// One chosen type value returns a fixed flag. Any other value passes when it is
            /// greater than a threshold, and the comparison is made as unsigned.
            /// </summary>
            internal bool IsStandTypeTwo(StadiumStand stand)
            {
                byte standType = (byte)stand.StandType;
                if (standType == IntConstants.Get(118463))
                {
                    return IntConstants.Get(118471) != 0;
                }
                return standType > (uint)IntConstants.Get(118467);
            }

            /// <summary>
            /// The three club tests share one pattern: the RecordIdAndUriEscaper value is compared with
            /// a different constant in each.
            /// </summary>
            internal bool IsClubTypeOne(Club club)
            {
                return RecordIdAndUriEscaper.Invoke(club) == IntConstants.Get(118475);
            }

            internal bool IsClubTypeTwo(Club club)
            {
                return RecordIdAndUriEscaper.Invoke(club) == IntConstants.Get(118479);
            }

            internal bool IsClubTypeThree(Club club)
            {
                return RecordIdAndUriEscaper.Invoke(club) == IntConstants.Get(118483);
            }

            internal object ShowWarningMessage(object state)
            {
                MessageBox.Show(StringTable.Get(106716), StringTable.Get(182906), (MessageBoxButton)IntConstants.Get(118495), (MessageBoxImage)IntConstants.Get(118499));
                return ObjectHolder.Value;
            }

            /// <summary>
            /// Two text entries are joined with two newlines, which leaves a blank line between the
            /// paragraphs. After the modal dialog closes, its ConfirmDialogDontShowReader flag is turned
            /// into 1 or 0 and compared with a constant. The resulting bool is stored through
            /// ConfigStartupNoticeSetter, and only then is StateHolderHundredSeven called on the same
            /// configuration.
            /// </summary>
            internal object ShowConfirmDialog(object state)
            {
                ConfirmDialog dialog = new ConfirmDialog();
                KitInfoTextSetter.Invoke(dialog, FourStringJoiner.JoinFour(StringTable.Get(187619), Environment.NewLine, Environment.NewLine, StringTable.Get(187757)));
                ConfirmDialogBoolTextSetter.Invoke(dialog, StringTable.Get(185935));
                dialog.Height = IntConstants.GetDouble(118503);
                KitInfoOptionSetter.Invoke(dialog, IntConstants.Get(118511) != 0);
                SharedInstanceHolder97.Invoke(dialog, StringTable.Get(74031));
                dialog.ShowDialog();
                ConfigStartupNoticeSetter.Invoke(AppPaths.Configuration, (ConfirmDialogDontShowReader.Invoke(dialog) ? 1 : 0) == IntConstants.Get(118515));
                StateHolderHundredSeven.Invoke(AppPaths.Configuration);
                return ObjectHolder.Value;
            }

            internal object ShowErrorMessage(object state)
            {
                MessageBox.Show(StringTable.Get(106716), StringTable.Get(182906), (MessageBoxButton)IntConstants.Get(118519), (MessageBoxImage)IntConstants.Get(118523));
                return ObjectHolder.Value;
            }

            internal object ShowQuestionMessage(object state)
            {
                MessageBox.Show(StringTable.Get(106716), StringTable.Get(182906), (MessageBoxButton)IntConstants.Get(118527), (MessageBoxImage)IntConstants.Get(118531));
                return ObjectHolder.Value;
            }

            /// <summary>
            /// Same text and caption as ShowInfoMessage; only the button and image constants
            /// differ.
            /// </summary>
            internal object ShowStopMessage(object state)
            {
                MessageBox.Show(StringTable.Get(106716), StringTable.Get(182906), (MessageBoxButton)IntConstants.Get(118535), (MessageBoxImage)IntConstants.Get(118539));
                return ObjectHolder.Value;
            }

            /// <summary>
            /// Has an empty body, so attaching it to a focus event has no effect.
            /// </summary>
            internal void OnFocusChanged(object sender, KeyboardFocusChangedEventArgs e)
            {
            }

            /// <summary>
            /// Kits whose KitTypeReader differs from the chosen value get a fixed flag without looking
            /// at KitNumberReader. IsKitSecondary through IsKitQuinary follow the same shape
            /// with their own constants.
            /// </summary>
            internal bool IsKitPrimary(KitAndColours kit)
            {
                if ((int)KitTypeReader.Invoke(kit) != IntConstants.Get(118543))
                {
                    return IntConstants.Get(118551) != 0;
                }
                return (int)KitNumberReader.Invoke(kit) == IntConstants.Get(118547);
            }

            internal bool IsKitSecondary(KitAndColours kit)
            {
                if ((int)KitTypeReader.Invoke(kit) != IntConstants.Get(118555))
                {
                    return IntConstants.Get(118563) != 0;
                }
                return (int)KitNumberReader.Invoke(kit) == IntConstants.Get(118559);
            }

            internal bool IsKitTertiary(KitAndColours kit)
            {
                if ((int)KitTypeReader.Invoke(kit) != IntConstants.Get(118567))
                {
                    return IntConstants.Get(118575) != 0;
                }
                return (int)KitNumberReader.Invoke(kit) == IntConstants.Get(118571);
            }

            internal bool IsKitQuaternary(KitAndColours kit)
            {
                if ((int)KitTypeReader.Invoke(kit) != IntConstants.Get(118579))
                {
                    return IntConstants.Get(118587) != 0;
                }
                return (int)KitNumberReader.Invoke(kit) == IntConstants.Get(118583);
            }

            internal bool IsKitQuinary(KitAndColours kit)
            {
                if ((int)KitTypeReader.Invoke(kit) != IntConstants.Get(118591))
                {
                    return IntConstants.Get(118599) != 0;
                }
                return (int)KitNumberReader.Invoke(kit) == IntConstants.Get(118595);
            }

            /// <summary>
            /// Same text and caption as the other message helpers, with its own button and image
            /// constants.
            /// </summary>
            internal object ShowInformationMessage(object state)
            {
                MessageBox.Show(StringTable.Get(106716), StringTable.Get(182906), (MessageBoxButton)IntConstants.Get(118603), (MessageBoxImage)IntConstants.Get(118607));
                return ObjectHolder.Value;
            }
        }

        /// <summary>
        /// PlayerId must be set before MatchesPlayer is used, for example as a
        /// Predicate&lt;Player&gt; passed to a list search.
        /// </summary>
        private sealed class PlayerFavoriteContext
        {
            public int PlayerId;

            internal bool MatchesPlayer(Player player)
            {
                return RecordIdAndUriEscaper.Invoke(player) == PlayerId;
            }
        }

        /// <summary>
        /// MatchesStaff and MatchesStaffAlternate have identical bodies, so either can serve as the
        /// Predicate&lt;Staff&gt;.
        /// </summary>
        private sealed class StaffFavoriteContext
        {
            public int StaffId;

            internal bool MatchesStaff(Staff staff)
            {
                return RecordIdAndUriEscaper.Invoke(staff) == StaffId;
            }

            internal bool MatchesStaffAlternate(Staff staff)
            {
                return RecordIdAndUriEscaper.Invoke(staff) == StaffId;
            }
        }

        /// <summary>
        /// ClubId is compared with the RecordIdAndUriEscaper value of each club tested.
        /// </summary>
        private sealed class ClubFavoriteContext
        {
            public int ClubId;

            internal bool MatchesClub(Club club)
            {
                return RecordIdAndUriEscaper.Invoke(club) == ClubId;
            }
        }

        /// <summary>
        /// NationId must be set before MatchesNation is used as a predicate.
        /// </summary>
        private sealed class NationFavoriteContext
        {
            public int NationId;

            internal bool MatchesNation(Nation nation)
            {
                return RecordIdAndUriEscaper.Invoke(nation) == NationId;
            }
        }

        private sealed partial class PlayerIdMatcher
        {
            /// <summary>
            /// A public field that callers read and write directly.
            /// </summary>
            public int RowIndex;
        }
    }
}
