/*
 * Shows fifteen pitch-position ratings as icons on a grid and lets the user cycle each one by
 * clicking its button. The constructor copies each rating from PositionData into its own sbyte
 * index field and puts the cached placeholder on every icon; level icons and tooltips appear only
 * once RefreshFormation or RedrawFormation runs. A click steps the matching index through
 * FormsLoad, which redraws the whole panel: InitFields restores the placeholder, SetToolTips
 * rewrites every tooltip, and DisplayPosition loads a fresh level bitmap into each slot.
 * ReloadFormation replaces all indexes with defaults from IntConstants before the same redraw. The
 * index fields are the state these methods share; PositionData is read once and not written here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace App2
{
    internal sealed partial class FormationPanel : UserControl
    {
        /// <summary>
        /// Taken from ZeroAddressPositions.Value in the constructor and read only there, to seed the
        /// index fields.
        /// </summary>
        public FMRTE_Framework.GameObjects.Positions PositionData;
        /// <summary>
        /// One rating level per position, normally 0 to 5, which DisplayPosition turns into an
        /// icon. They start as copies of PositionData and then change on their own; nothing in this
        /// class writes them back to PositionData.
        /// </summary>
        public sbyte ForwardCentreIndex, AttackingRightIndex, AttackingMidIndex, AttackingLeftIndex, MidLeftIndex, CentralMidIndex, MidRightIndex, DefensiveMidIndex, RightWingBackIndex, LeftWingBackIndex, RightDefenderIndex, CentreBackIndex, LeftDefenderIndex, SweeperIndex, KeeperIndex;
        public bool IsReadOnly;

        public FormationPanel()
        {
            PositionData = ZeroAddressPositions.Value;
            // Each Convert.ToSByte throws OverflowException for a value outside -128 to 127, which
            // would abort construction of the panel.
            KeeperIndex = Convert.ToSByte(PositionData.GK);
            SweeperIndex = Convert.ToSByte(PositionData.SW);
            RightDefenderIndex = Convert.ToSByte(PositionData.DR);
            LeftDefenderIndex = Convert.ToSByte(PositionData.DL);
            CentreBackIndex = Convert.ToSByte(PositionData.DC);
            MidRightIndex = Convert.ToSByte(PositionData.MR);
            MidLeftIndex = Convert.ToSByte(PositionData.ML);
            CentralMidIndex = Convert.ToSByte(PositionData.MC);
            DefensiveMidIndex = Convert.ToSByte(PositionData.DMC);
            RightWingBackIndex = Convert.ToSByte(PositionData.WBR);
            LeftWingBackIndex = Convert.ToSByte(PositionData.WBL);
            AttackingRightIndex = Convert.ToSByte(PositionData.AMR);
            AttackingLeftIndex = Convert.ToSByte(PositionData.AML);
            AttackingMidIndex = Convert.ToSByte(PositionData.AM);
            ForwardCentreIndex = Convert.ToSByte(PositionData.FC);
            IsReadOnly = false;
            InitializeComponent();
            // InitializeComponent has to run first, because the named Image fields stay null until
            // the XAML is loaded and InitFields would fail on them.
            RefreshImages();
        }
        /// <summary>
        /// Public entry that only puts the placeholder back on every icon; it leaves tooltips and
        /// level icons untouched, so a full redraw still needs RefreshFormation.
        /// </summary>
        public void RefreshImages()
        {
            InitFields();
        }
        /// <summary>
        /// Overwrites every index with a default read from IntConstants, one key per position. It
        /// neither redraws nor touches PositionData, which is why ReloadFormation follows it with
        /// RefreshFormation.
        /// </summary>
        private void ResetPositions()
        {
            AttackingMidIndex = (sbyte)IntConstants.Get(80652);
            AttackingLeftIndex = (sbyte)IntConstants.Get(80656);
            AttackingRightIndex = (sbyte)IntConstants.Get(80660);
            CentreBackIndex = (sbyte)IntConstants.Get(80664);
            LeftDefenderIndex = (sbyte)IntConstants.Get(80668);
            DefensiveMidIndex = (sbyte)IntConstants.Get(80672);
            RightDefenderIndex = (sbyte)IntConstants.Get(80676);
            ForwardCentreIndex = (sbyte)IntConstants.Get(80680);
            KeeperIndex = (sbyte)IntConstants.Get(80684);
            CentralMidIndex = (sbyte)IntConstants.Get(80688);
            MidLeftIndex = (sbyte)IntConstants.Get(80692);
            MidRightIndex = (sbyte)IntConstants.Get(80696);
            SweeperIndex = (sbyte)IntConstants.Get(80700);
            LeftWingBackIndex = (sbyte)IntConstants.Get(80704);
            RightWingBackIndex = (sbyte)IntConstants.Get(80708);
        }
        /// <summary>
        /// Assigns the same ImageCache.Image to all fifteen position icons and leaves ExtraImage,
        /// the image spanning the whole grid, alone. In a redraw it runs before DisplayPosition,
        /// which then replaces each icon in turn.
        /// </summary>
        private void InitFields()
        {
            AttackingMidImage.Source = ImageCache.Image;
            AttackingLeftImage.Source = ImageCache.Image;
            CentralMidImage.Source = ImageCache.Image;
            LeftWingBackImage.Source = ImageCache.Image;
            ForwardImage.Source = ImageCache.Image;
            LeftMidImage.Source = ImageCache.Image;
            GoalkeeperImage.Source = ImageCache.Image;
            SweeperImage.Source = ImageCache.Image;
            LeftBackImage.Source = ImageCache.Image;
            DefensiveMidImage.Source = ImageCache.Image;
            RightBackImage.Source = ImageCache.Image;
            AttackingRightImage.Source = ImageCache.Image;
            RightMidImage.Source = ImageCache.Image;
            RightWingBackImage.Source = ImageCache.Image;
            CentreBackImage.Source = ImageCache.Image;
        }
        /// <summary>
        /// Builds each button's tooltip as the normalized position label, then the text under key
        /// 20077, then the current index as a number, so an index of 3 ends the tooltip with "3".
        /// The number is fixed into the string, so a tooltip shows an old level until this runs
        /// again.
        /// </summary>
        private void SetToolTips()
        {
            //Forward
            ForwardCentreButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93201)) + StringTable.Get(20077) + ForwardCentreIndex;

            //Attacking Midfielder - Left
            AttackingLeftButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93361)) + StringTable.Get(20077) + AttackingLeftIndex;

            //Attacking Midfielder
            AttackingMidButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93280)) + StringTable.Get(20077) + AttackingMidIndex;

            //Attacking Midfielder - Right
            AttackingRightButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93442)) + StringTable.Get(20077) + AttackingRightIndex;

            //Midfielder - Left
            MidLeftButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93602)) + StringTable.Get(20077) + MidLeftIndex;

            //Midfielder
            CentralMidButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93523)) + StringTable.Get(20077) + CentralMidIndex;

            //Midfielder - Right
            MidRightButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93681)) + StringTable.Get(20077) + MidRightIndex;

            //DMC
            DefensiveMidButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93760)) + StringTable.Get(20077) + DefensiveMidIndex;

            //WBR
            RightWingBackButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93920)) + StringTable.Get(20077) + RightWingBackIndex;

            //WBL
            LeftWingBackButton.ToolTip = TextFormatter.Normalize(StringTable.Get(93839)) + StringTable.Get(20077) + LeftWingBackIndex;

            //DR
            RightDefenderButton.ToolTip = TextFormatter.Normalize(StringTable.Get(94159)) + StringTable.Get(20077) + RightDefenderIndex;

            //DC
            CentreBackButton.ToolTip = TextFormatter.Normalize(StringTable.Get(94001)) + StringTable.Get(20077) + CentreBackIndex;

            //DL
            LeftDefenderButton.ToolTip = TextFormatter.Normalize(StringTable.Get(94080)) + StringTable.Get(20077) + LeftDefenderIndex;

            //SW
            SweeperButton.ToolTip = TextFormatter.Normalize(StringTable.Get(94238)) + StringTable.Get(20077) + SweeperIndex;

            //GK
            KeeperButton.ToolTip = TextFormatter.Normalize(StringTable.Get(94311)) + StringTable.Get(20077) + KeeperIndex;
        }
        /// <summary>
        /// Full redraw from the current index fields in a set order: placeholder, tooltips, then
        /// one DisplayPosition per slot. The forward slot is passed as FS, and the three attacking
        /// fields map to AMR, AMC and AML. Each call builds fifteen new bitmaps from files.
        /// </summary>
        public void RefreshFormation()
        {
            InitFields();
            SetToolTips();
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.FS, ForwardCentreIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.AMR, AttackingRightIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.AMC, AttackingMidIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.AML, AttackingLeftIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.ML, MidLeftIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.MC, CentralMidIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.MR, MidRightIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.DMC, DefensiveMidIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.WBR, RightWingBackIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.WBL, LeftWingBackIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.DR, RightDefenderIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.DC, CentreBackIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.DL, LeftDefenderIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.SW, SweeperIndex);
            DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions.GK, KeeperIndex);
        }
        /// <summary>
        /// ResetPositions must come first so that RefreshFormation draws and labels the default
        /// values rather than the old ones.
        /// </summary>
        public void ReloadFormation()
        {
            ResetPositions();
            RefreshFormation();
        }
        /// <summary>
        /// Chooses an icon file from the rating level and assigns the new bitmap to the Image that
        /// belongs to the given position.
        /// </summary>
        private void DisplayPosition(FMRTE_Framework.GameObjects.EnumPlayerPositions ep, sbyte pos)
        {
            // The file path is built by plain string concatenation onto this directory and each
            // Uri accepts either a relative or an absolute path.
            String _path = FileOperations.GetCurrentDirectory();
            System.Windows.Media.Imaging.BitmapImage src = new System.Windows.Media.Imaging.BitmapImage();
            // BeginInit and EndInit bracket the UriSource assignment so the BitmapImage takes its
            // source in one step.
            src.BeginInit();
            // Level 0 uses GoodPosition1.png, 1 and 2 share standard.png, 3 uses new.png, 4
            // Poor.png and 5 Appalling.png. The single | evaluates both comparisons but gives the
            // same result as || here.
            if (pos == 0)
                src.UriSource = new Uri(_path + "Images\\GoodPosition1.png", UriKind.RelativeOrAbsolute);
            else if (pos == 1 | pos == 2)
                src.UriSource = new Uri(_path + "Images\\standard.png", UriKind.RelativeOrAbsolute);
            else if (pos == 3)
                src.UriSource = new Uri(_path + "Images\\new.png", UriKind.RelativeOrAbsolute);
            else if (pos == 4)
                src.UriSource = new Uri(_path + "Images\\Poor.png", UriKind.RelativeOrAbsolute);
            else if (pos == 5)
                src.UriSource = new Uri(_path + "Images\\Appalling.png", UriKind.RelativeOrAbsolute);
            src.EndInit();

            // Both FS and TS draw into ForwardImage; a position with no case leaves every icon as
            // it was.
            switch (ep)  
            {
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.GK:
                    GoalkeeperImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.SW:
                    SweeperImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.DC:
                    CentreBackImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.DL:
                    LeftBackImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.DR:
                    RightBackImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.DMC:
                    DefensiveMidImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.WBL:
                    LeftWingBackImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.WBR:
                    RightWingBackImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.MC:
                    CentralMidImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.ML:
                    LeftMidImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.MR:
                    RightMidImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.AMC:
                    AttackingMidImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.AML:
                    AttackingLeftImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.AMR:
                    AttackingRightImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.FS:
                    ForwardImage.Source = src;
                    break;
                case FMRTE_Framework.GameObjects.EnumPlayerPositions.TS:
                    ForwardImage.Source = src;
                    break;
                default:
                    break;
            }
        }
        #region EventHandlers
        /// <summary>
        /// Internal entry that performs the same full redraw as RefreshFormation, for callers in
        /// the assembly that change the index fields directly.
        /// </summary>
        internal void RedrawFormation()
        {
            RefreshFormation();
        }
        /// <summary>
        /// Each click handler passes its own index field by reference, so FormsLoad changes that
        /// field in place rather than a copy.
        /// </summary>
        private void btnFC_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref ForwardCentreIndex);
        }
        /// <summary>
        /// Values below 5 go up by one, so 4 becomes 5, and any other value returns to 0, so 5
        /// becomes 0 and so does 7. A negative value such as -2 is below 5 and becomes -1.
        /// </summary>
        private void FormsLoad(ref sbyte SetValue)
        {
            if (SetValue < 5)
                SetValue = (sbyte)(SetValue + 1);
            else
                SetValue = 0;
            // The whole panel is redrawn after every click, not only the clicked slot, so every
            // tooltip and icon matches the index fields again.
            RefreshFormation();       
        }
        /// <summary>
        /// Same pattern for every remaining button; the XAML Click attribute decides which index
        /// field each button cycles.
        /// </summary>
        private void btnAMR_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref AttackingRightIndex);
        }
        private void btnAM_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref AttackingMidIndex);
        }
        private void btnAML_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref AttackingLeftIndex);
        }
        private void btnML_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref MidLeftIndex);
        }
        private void btnMC_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref CentralMidIndex);
        }
        private void btnMR_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref MidRightIndex);
        }
        private void btnDMC_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref DefensiveMidIndex);
        }
        private void btnWBR_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref RightWingBackIndex);
        }
        private void btnWBL_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref LeftWingBackIndex);
        }
        private void btnDR_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref RightDefenderIndex);
        }
        private void btnDC_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref CentreBackIndex);
        }
        private void btnDL_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref LeftDefenderIndex);
        }
        private void btnSW_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref SweeperIndex);
        }
        private void btnGK_Click(object sender, RoutedEventArgs e)
        {
            FormsLoad(ref KeeperIndex);
        }
        #endregion
    }
}
