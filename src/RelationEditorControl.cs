/*
 * Shows and edits one relation between a news item and a game object, working on CurrentRelation,
 * which the constructor takes from RelationCache. SetRelatedObjectText looks up a related-object
 * id in the game database and fills NameTextBox, ValueLabel and selectedRelatedObjectType from the
 * first match. SetRelevance and SetReason fill the sub-type and reason combo boxes with key and
 * translated-label pairs. Both use the same two string-table entries as their display and value
 * paths. Every method writes to named XAML controls, so it may only run after InitializeComponent
 * has completed.
 */
using System;
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;
using System.Windows;
using System.Windows.Controls;

namespace App2
{
    /// <summary>
    /// Interaction logic for RelationEditorControl.xaml
    /// </summary>
    internal sealed partial class RelationEditorControl : UserControl
    {
        public bool IsEditable;
        private bool searchOnly;

        public Relation CurrentRelation;
        RelationObjectType selectedRelatedObjectType;
        PackedCode packedCode;

        public RelationEditorControl()
        {
            // A stored constant turns editing on. Any nonzero value makes the control editable,
            // and zero makes it read-only.
            IsEditable = IntConstants.Get(82040) != 0;
            // These fields are set before InitializeComponent. Any handler that fires while the
            // XAML loads already sees a relation and a starting packed code.
            CurrentRelation = RelationCache.Relation;
            packedCode = PackedCode.Start;
            InitializeComponent();
        }

        /// <summary>
        /// Tries the collections in a fixed order and stops at the first match: players, teams,
        /// clubs, nations, staff, then cities. Players and staff are matched on ID, and the others
        /// on RelationID. If a player and a staff member share an id, the player wins.
        /// </summary>
        private void SetRelatedObjectText(uint relatedObjectId)
        {
            if (GameDatabase.Players.Find(x => x.ID == relatedObjectId) is Player player)
            {
                NameTextBox.Text = player.CompleteName;
                selectedRelatedObjectType = RelationObjectType.Person;
                ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101441));
            }
            else if (GameDatabase.Teams.Find(x => x.RelationID == relatedObjectId) is Team team)
            {
                // Uses the club's long name only when its length is greater than the stored limit.
                // For example, with a limit of 10, a 12-character long name is shown, but a
                // 10-character one falls back to the short name. Clubs found directly use a
                // separate limit.
                if (team.Club.LongName.Length > IntConstants.Get(81500)) 
                    NameTextBox.Text = team.Club.LongName;
                else
                    NameTextBox.Text = team.Club.Name;
                selectedRelatedObjectType = RelationObjectType.Team;
                ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101532));
            }
            else if (GameDatabase.Clubs.Find(x => x.RelationID == relatedObjectId) is Club club)
            {
                if (club.LongName.Length > IntConstants.Get(81508)) 
                    NameTextBox.Text = club.LongName;
                else
                    NameTextBox.Text = club.Name;
                // A club found directly is recorded as Team, the same as a team found through its
                // club, and it gets the same label.
                selectedRelatedObjectType = RelationObjectType.Team;
                ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101532));
            }
            else if (GameDatabase.Nations.Find(x => x.RelationID == relatedObjectId) is Nation nat)
            {
                NameTextBox.Text = nat.Name;
                selectedRelatedObjectType = RelationObjectType.Country;
                ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101619));
            }
            else if (GameDatabase.Staff.Find(x => x.ID == relatedObjectId) is Staff staff)
            {
                NameTextBox.Text = staff.CompleteName;
                selectedRelatedObjectType = RelationObjectType.Person;
                ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101710));
            }
            else if(GameDatabase.Cities.Find(x => x.RelationID == relatedObjectId) is City city)
            {
                NameTextBox.Text = city.Name;
                ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101710));
            }
            else
            {
                // If nothing matched the id, the label comes from the type already stored on
                // CurrentRelation, which therefore must not be null here. Club, ClubV2 and Team
                // all share one label.
                switch (CurrentRelation.RelationObjectType)
                {
                    case RelationObjectType.Club:
                        ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101532));
                        break;
                    case RelationObjectType.Country:
                        ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101619));
                        break;
                    case RelationObjectType.ClubV2:
                        ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101532));
                        break;
                    case RelationObjectType.Person:
                        ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101710));
                        break;
                    case RelationObjectType.Team:
                        ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101532));
                        break;
                    case RelationObjectType.Other:
                        // Other is the only case that builds its label from two string-table
                        // entries passed together to Normalize.
                        ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(101799), StringTable.GetString(101888));
                        break;
                    default:
                        // Unknown types get the same placeholder text that is then also put in the
                        // name box.
                        ValueLabel.Content = TextFormatter.Normalize(StringTable.GetString(19489));
                        break;
                }
                NameTextBox.Text = TextFormatter.Normalize(StringTable.GetString(19489));
            }
        }

        /// <summary>
        /// Rebuilds the sub-type list and records in searchOnly which variant was built. With
        /// addNone true there are 17 entries, starting with Search. With false there are only
        /// Primary, Secondary and Journalist, and Primary gets a different label from the one in
        /// the long list.
        /// </summary>
        private void SetRelevance(bool addNone = false)
        {
            searchOnly = addNone;
            // Clearing first means repeated calls replace the list instead of adding duplicate
            // entries.
            SubTypeComboBox.Items.Clear();
            if (addNone)
            {
                // Each item pairs the RelationSubType value with its label, so the selected value
                // is the enum itself and not the text.
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Search,
                    TextFormatter.Normalize(StringTable.GetString(101899))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Primary,
                    TextFormatter.Normalize(StringTable.GetString(101996))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Secondary,
                    TextFormatter.Normalize(StringTable.GetString(102099))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Journalist,
                    TextFormatter.Normalize(StringTable.GetString(102200))));
                // Only the first string is normalized. The second string-table entry is appended
                // to the result afterwards and is not passed through TextFormatter.
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Secondary_Journal,
                    TextFormatter.Normalize(StringTable.GetString(102307)) + StringTable.GetString(102416)));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Secondary_Column,
                    TextFormatter.Normalize(StringTable.GetString(102307)) + StringTable.GetString(102431)));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Columnist,
                    TextFormatter.Normalize(StringTable.GetString(102448))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Secondary_Secondary_Journal,
                    TextFormatter.Normalize(StringTable.GetString(102559)) + StringTable.GetString(102416)));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Secondary_Secondary_Column,
                    TextFormatter.Normalize(StringTable.GetString(102559)) + StringTable.GetString(102431)));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.TeamOnly,
                    TextFormatter.Normalize(StringTable.GetString(102662))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.PlayerRegarding,
                    TextFormatter.Normalize(StringTable.GetString(102773), StringTable.GetString(102900))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Match,
                    TextFormatter.Normalize(StringTable.GetString(102949), StringTable.GetString(103095))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Injured_player,
                    TextFormatter.Normalize(StringTable.GetString(103162))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Suspended_due_disciplinary,
                    TextFormatter.Normalize(StringTable.GetString(103275), StringTable.GetString(103382))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.News_about_a_Relative,
                    TextFormatter.Normalize(StringTable.GetString(103411), StringTable.GetString(103512))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.New_professional_club,
                    TextFormatter.Normalize(StringTable.GetString(103535), StringTable.GetString(103660))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Stuff_regarding,
                    TextFormatter.Normalize(StringTable.GetString(103709), StringTable.GetString(103828))));
            }
            else
            {
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Primary,
                    TextFormatter.Normalize(StringTable.GetString(103879))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Secondary,
                    TextFormatter.Normalize(StringTable.GetString(102099))));
                SubTypeComboBox.Items.Add(new KeyValuePair<RelationSubType, string>(RelationSubType.Journalist,
                    TextFormatter.Normalize(StringTable.GetString(102200))));
            }
            // Both paths are read from the string table and refer to the members of the
            // KeyValuePair items added above. The same two entries are used for ReasonComboBox.
            SubTypeComboBox.DisplayMemberPath = StringTable.GetString(3655);
            SubTypeComboBox.SelectedValuePath = StringTable.GetString(55887);
        }

        /// <summary>
        /// Lists every value of the given enum type as a reason. Enum.GetValues throws
        /// ArgumentException if the type is not an enum, and an enum with no values leaves the box
        /// empty.
        /// </summary>
        private void SetReason(Type type)
        {
            ReasonComboBox.Items.Clear();
            var types = Enum.GetValues(type);
            foreach (var ty in types)
            {
                // Values are stored boxed as object, so one combo box can hold any enum. The label
                // is built from a string-table prefix, the value's name and a string-table suffix.
                // The plain name is passed as a second argument; for a value named Foo, the first
                // argument is the prefix, then "Foo", then the suffix.
                ReasonComboBox.Items.Add(new KeyValuePair<object, string>(ty, TextFormatter.Normalize($"{StringTable.GetString(103968)}{ty}{StringTable.GetString(6299)}", ty.ToString())));
            }
            // These match the paths set on SubTypeComboBox, so both combo boxes are read the same
            // way.
            ReasonComboBox.DisplayMemberPath = StringTable.GetString(3655);
            ReasonComboBox.SelectedValuePath = StringTable.GetString(55887);
        }

        private void cmbReason_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
