/*
 * Shows nine portrait images for one person in the game, loading each from a file. load takes a
 * memory pointer and searches for a player link whose partnerId equals it. Depending on that
 * search, it either fetches a staff record by the same pointer or keeps the link record, and sets
 * thisIsPlayer to match. ShowImages then builds one absolute file URI per image slot from the
 * chosen record. load must run first, because it sets every field that ShowImages reads.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App2
{
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    
    
    /// <summary>
    /// StaffPortraitPanel
    /// </summary>
    internal sealed partial class StaffPortraitPanel : PageBase {
        
        /// <summary>
        /// Picks the record ShowImages reads from: true means speakerStaff, false means
        /// playerSpeakerStaff. Every load call sets it before ShowImages runs, so its default value
        /// is never used.
        /// </summary>
        private bool thisIsPlayer;
        /// <summary>
        /// Replaced only when load takes its staff branch; otherwise it keeps whatever the
        /// initializer or an earlier load call left.
        /// </summary>
        FMRTE_Framework.GameObjects.Staff speakerStaff = EmptyStaff.Value;
        /// <summary>
        /// Overwritten on every load call by the link search result, even when the staff branch is
        /// not taken.
        /// </summary>
        FMRTE_Framework.GameObjects.PlayerStaff playerSpeakerStaff = EmptyPlayerStaff.Value;
        /// <summary>
        /// StaffPortraitPanel Constructor
        /// </summary>
        public StaffPortraitPanel() {
            this.InitializeComponent();
        }
        internal override int TrackingId
        {
            // A fixed identifier taken from the shared integer table, not derived from any loaded
            // data.
            get { return IntConstants.Get(97328); }
        }

        public override void load(uint ptr)
        {    
            uint staffOrPlayerStaffPointer = ptr;
            // Value kept when the search result does not differ from NoBaseObject.Value; the
            // branch below replaces it otherwise.
            this.thisIsPlayer = IntConstants.Get(97332) != 0;
            // The assignment inside the condition stores the search result in playerSpeakerStaff
            // before the comparison runs. The staff lookup follows only when IsSameObject
            // reports that the search found nothing (NoBaseObject.Value).
            if (BaseObjectComparer.IsSameObject(this.playerSpeakerStaff = GameDatabase.PlayerStaffLinks.Find(p => p.partnerId == staffOrPlayerStaffPointer), NoBaseObject.Value))
            {          
                // Uses the same pointer that was matched against partnerId in the search.
                this.speakerStaff = StaffByAddress.GetStaffByMemoryLocation(staffOrPlayerStaffPointer);
                // Set together with speakerStaff, so the flag and the record always change as a
                // pair.
                this.thisIsPlayer = IntConstants.Get(97336) != 0;                
            }

            // Runs last, so the images reflect the flag and the records chosen above.
            this.ShowImages();
        }

        private void ShowImages()
        {
            // Base of every path. Each URI is built with UriKind.Absolute, so the Uri constructor
            // throws UriFormatException if the combined string is not a valid absolute URI.
            string characterFolder = PortraitFolder.GetFolder();
            // Both branches fill the same nine slots in the same order; only the source record and
            // the per-slot name lookups differ.
            if (thisIsPlayer)
            {
                // Every slot path has four parts: the folder, a fixed prefix from the string
                // table, that slot's image name, and a fixed suffix.
                this.PhotoSlot7.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffDepthReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot5.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + ScoreAndStaffByteEighthReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot6.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffWeightReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot3.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffHoursAndByteSixthReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot9.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffCostReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot8.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffImageHolder.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot1.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffWageAndByteFourthReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot2.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffWageAndByteFourthReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot4.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + StaffRiskAndByteSeventhReader.GetImageName(speakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
            }
            else
            {
                // Same slot order and path parts as the branch above, but the names are read from
                // the player link record.
                this.PhotoSlot7.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + Portrait7Name.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot5.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + PlayerStaffFifthPortraitName.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot6.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + Portrait6Name.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot3.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + PlayerStaffPortraitThreeName.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot9.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + Portrait9Name.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot8.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + PlayerStaffEighthPortraitName.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot1.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + PlayerStaffPortraitImageName.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot2.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + PlayerStaffPortraitImageName.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
                this.PhotoSlot4.Source = new BitmapImage(new Uri(characterFolder + StringTable.GetString(149428) + Portrait4Name.GetImageName(playerSpeakerStaff) + StringTable.GetString(149455), UriKind.Absolute));
            }
        }  
    }
}
