/*
 * Loads one player by id, rates him at sixteen fixed positions through the Scout class, and writes
 * each position's squad offer and personal notes into a grid row and two chart series. The
 * position list and the two text-box arrays are parallel, so index n of each fills row n+1 of the
 * grid. Any exception stops the fill where it happened and is shown in an error dialog, so rows
 * filled earlier stay filled.
 */
using System;
using System.Text;

using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using Client_Framework;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;
using FM_SERVER_DB_ACCESS_LAYER;
using FMRTE_Framework;
using System.Windows.Threading;

namespace App2
{
    /// <summary>
    /// Interaction logic for ScoutReportWindow.xaml
    /// </summary>
    internal sealed partial class ScoutReportWindow : PageBase
    {
        public ScoutReportWindow()
        {
            // InitializeComponent creates the named grid controls that LoadScoutData reads, so it
            // must run before any load.
            InitializeComponent();
        }

        internal override int TrackingId
        {
            get { return IntConstants.Get(99456); }
        }

        public override void LoadScoutData(uint ptr)
        {
            try
            {
                // An id found in the staff links is taken from the loaded game data; any other id
                // is loaded through PlayerManager.
                Player player = (GameDatabase.PlayerStaffLinks.Find(p => p.StaffID == ptr) != null ?
                    Data.Game.Singleton.Players.Get(ptr) :
                    PlayerManager.LoadPlayer(ptr)
                    ); //get player to scout
                PlayerPositionalRating PR;
                if (Scout.GeneralPositions == null)
                {
                    // Load the general positions if they are not loaded yet.
                    Scout.ResetCachedGeneralPositions();
                }

                EnumPlayerPositions pos;
                PlayerStatic RM = player;

                // The three arrays must keep the same length and order: row 0 pairs Center with
                // the row-1 boxes, and row 15 pairs ST with the row-16 boxes. A position added
                // without a box in each array makes the loop throw IndexOutOfRangeException.
                EnumPlayerPositions[] positions =
                {
                    EnumPlayerPositions.Center, EnumPlayerPositions.AMCL, EnumPlayerPositions.AML, EnumPlayerPositions.AMCR,
                    EnumPlayerPositions.AMR, EnumPlayerPositions.DC, EnumPlayerPositions.DR, EnumPlayerPositions.DL,
                    EnumPlayerPositions.DM, EnumPlayerPositions.GK, EnumPlayerPositions.WBL, EnumPlayerPositions.WBR,
                    EnumPlayerPositions.ML, EnumPlayerPositions.MC, EnumPlayerPositions.MR, EnumPlayerPositions.ST
                };
                TextBox[] offerBoxes =
                {
                    PositionRow1ValueA, PositionRow2ValueA, PositionRow3ValueA, PositionRow4ValueA,
                    PositionRow5ValueA, PositionRow6ValueA, PositionRow7ValueA, PositionRow8ValueA,
                    PositionRow9ValueA, PositionRow10ValueA, PositionRow11ValueA, PositionRow12ValueA,
                    PositionRow13ValueA, PositionRow14ValueA, PositionRow15ValueA, PositionRow16ValueA
                };
                TextBox[] noteBoxes =
                {
                    PositionRow1ValueB, PositionRow2ValueB, PositionRow3ValueB, PositionRow4ValueB,
                    PositionRow5ValueB, PositionRow6ValueB, PositionRow7ValueB, PositionRow8ValueB,
                    PositionRow9ValueB, PositionRow10ValueB, PositionRow11ValueB, PositionRow12ValueB,
                    PositionRow13ValueB, PositionRow14ValueB, PositionRow15ValueB, PositionRow16ValueB
                };

                for (int row = 0; row < positions.Length; row++)
                {
                    pos = positions[row];
                    // RM is passed by ref, so if the call replaces it, later positions are rated
                    // against the replaced value rather than the original player.
                    PR = Scout.GetSquadOfferByPosition(ref RM, pos);
                    this.PrimarySeries.wipe(pos, PR.SquadOffer);
                    this.SecondarySeries.wipe(pos, PR.PersonalNotes);
                    // The offer and the note go through the same format string, each passed as an
                    // object argument.
                    offerBoxes[row].Text = string.Format(StringTable.GetString(84458), (object)PR.SquadOffer) ?? "";
                    noteBoxes[row].Text = string.Format(StringTable.GetString(84458), (object)PR.PersonalNotes);
                }

                // Styling runs only after all sixteen rows are filled; an exception skips it.
                ApplyPageStyle(this.ContentGrid);
            }
            catch (Exception ex)
            {
                // BeginInvoke queues the dialog and returns at once, so LoadScoutData ends before
                // the message box appears.
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                    new System.Windows.Threading.DispatcherOperationCallback(delegate
                {
                    MessageBox.Show(ex.Message, StringTable.GetString(4003), MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }), null);
            }
        }
    }
}
