/*
 * Shows one transfer proposal by copying a translated title, the old team's name, the player's
 * position codes and a height text into labels.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Interaction logic for ProposalView.xaml
    /// </summary>
    internal sealed partial class ProposalView : UserControl
    {
        private TransferInfo teamInfo;

        public ProposalView()
        {
            InitializeComponent();
        }

        public TransferInfo Proposal
        {
            get { return teamInfo; }
            // Labels update only on assignment, so later changes to the object stay unseen, and
            // assigning null throws once OldTeam is read.
            set
            {
                teamInfo = value;
                TitleLabel.Content = TextFormatter.Normalize("3353905");
                SubtitleLabel.Content = teamInfo.OldTeam.Name;
                DetailLabel.Content = teamInfo.Player.Position.NameCode;
                SummaryLabel.Content = teamInfo.Player.Position.ShortNameCode;
                NoteLabel.Content = InternationalisationHelper.CreateHeightText(teamInfo.Player);
            }
        }
    }
}
