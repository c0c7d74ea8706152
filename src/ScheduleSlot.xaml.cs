/*
 * Builds a read-only rating sheet for one player. It resolves the player from a pointer and
 * computes a rating for each general pitch position through the scouting code. It then writes two
 * values per position into a pair of text boxes and into two rating displays. Positions are
 * processed in a fixed sequence that reuses one PlayerStatic wrapper, and the wing-back entry
 * comes last with its own comparison. Any exception, in construction or loading, is shown
 * asynchronously in an error message box rather than propagated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Scouting;

namespace App2
{
    /// <summary>
    /// Interaction logic for ScheduleSlot.xaml
    /// </summary>
    internal sealed partial class ScheduleSlot : PageBase
    {

        /// <summary>
        /// If InitializeComponent throws, the error is reported and the constructor still returns
        /// normally, so the page may exist with its named controls unassigned. A later load would
        /// then fail inside its own try block and report that too.
        /// </summary>
        public ScheduleSlot()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // BeginInvoke queues the message box on the application dispatcher instead of
                // showing it inline, so it appears after the current work returns. The delegate
                // captures ex, and the callback returns null because DispatcherOperationCallback
                // requires an object result.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DispatcherOperationCallback(delegate(object arg)
                {
                    MessageBox.Show(ex.Message, "Warning", MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }), null);
            }
        }

        internal override int TrackingId
        {
            // The id comes from IntConstants.Get with a fixed key on every read; nothing is cached
            // here.
            get { return IntConstants.Get(105259); }
        }

        public override void load(uint ptr)
        {
            try
            {
                // The pointer is looked up in GameDatabase.PlayerStaffLinks. If some link has
                // PlayerPtr equal to ptr, PlayerAtAddress.CreatePlayer builds the Player; otherwise
                // PlayerStaffAtAddress.CreatePlayer does, with the same ptr.
                Player player = (GameDatabase.PlayerStaffLinks.Find(delegate(PlayerStaff ps) { return ps.PlayerPtr == ptr; }) != null) ? PlayerAtAddress.CreatePlayer(ptr) : PlayerStaffAtAddress.CreatePlayer(ptr);
                PlayerRating playerrating = null;
                // The initialisation runs only when Scout.GeneralPositions is null, and always
                // before the first calculateRatings call below.
                if (Scout.GeneralPositions == null)
                {
                    Scout.initRandAttrIfNot();
                }
                EnumPlayerGeneralPositions position;
                // One PlayerStatic is created and passed by ref to every calculateRatings call, so
                // whatever the reference holds after one position is what the next position
                // receives.
                PlayerStatic psTmp = new PlayerStatic(player);
                // Each position block follows the same order. It computes the PlayerRating, pushes
                // the PlayerRatingValueReader value to rating_CG1 and the PotentialRatingReader value to
                // rating_CG2, then shows the same two values as text. The "{0}" format turns each
                // value into its default string form.
                position = EnumPlayerGeneralPositions.goalkeeper; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                Gk_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating)) ?? "";
                Gk_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.left_fullback; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                Lb_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                Lb_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.right_fullback; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                Rb_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                Rb_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.centre_backs; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                Cb_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                Cb_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.defensive_midfielders; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                CDM_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                CDM_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.central_midfielders; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                CM_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                CM_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.left_midfielders; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                Lm_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                Lm_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.right_midfielders; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                RM_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                RM_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.centre_attacking_midfielders; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                CAM_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                CAM_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.attacking_midfielders; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                AM_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                AM_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                position = EnumPlayerGeneralPositions.strikers; playerrating = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                Str_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(playerrating));
                Str_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(playerrating));

                // Wing-backs are computed into a separate variable, so playerrating still holds
                // the strikers result from the block above.
                position = EnumPlayerGeneralPositions.wing_backs;
                PlayerRating maxRaring = FMRTE_Framework.Scouting.Scout.calculateRatings(ref psTmp, position);
                // Each display receives the wing-back value only when it is greater than the
                // strikers value from the same getter. For example, with 14 against 12 the display
                // is set to 14. With 10 against 12 the display is set to the strikers value, 12.
                if (PlayerRatingValueReader.GetRating(maxRaring) > PlayerRatingValueReader.GetRating(playerrating))
                {
                    rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(maxRaring));
                }
                else
                {
                    rating_CG1.setGeneralRating(position, PlayerRatingValueReader.GetRating(playerrating));
                }
                if (PotentialRatingReader.GetRating(maxRaring) > PotentialRatingReader.GetRating(playerrating))
                {
                    rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(maxRaring));
                }
                else
                {
                    rating_CG2.setGeneralRating(position, PotentialRatingReader.GetRating(playerrating));
                }
                // The text boxes always show the wing-back values, whatever the comparisons above
                // decided.
                WB_CG1_txtRating.Text = string.Format("{0}", PlayerRatingValueReader.GetRating(maxRaring));
                WB_CG2_txtRating.Text = string.Format("{0}", PotentialRatingReader.GetRating(maxRaring));

                psTmp = null;
                // The grid refresh runs only after every text box and display has been written; an
                // exception before this point skips it.
                RefreshGrid(RatingsGrid);
            }
            catch (Exception ex)
            {
                // The positions are written one after another, so an exception part-way leaves
                // earlier positions updated and later ones with their previous values, and the
                // refresh is not run.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DispatcherOperationCallback(delegate(object arg)
                {
                    MessageBox.Show(ex.Message, "Warning", MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }), null);
            }
        }

        /// <summary>
        /// Lays the grid out again once every box and display in it has been written.
        /// </summary>
        private void RefreshGrid(Grid grid)
        {
            grid.UpdateLayout();
        }
    }
}
