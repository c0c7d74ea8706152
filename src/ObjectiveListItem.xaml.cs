/*
 * Shows a Knowledge entry's current club stance as text, its value as a number and progress bar,
 * and a picture chosen by stance category, and SaveValue writes edits back. RefreshView must run
 * before SaveValue, because it fills _clubStance, which SaveValue reads.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework;
using FMRTE_Framework.Interfaces;

namespace App2
{
    internal sealed partial class KnowledgeEditor : UserControl
    {
        public Boolean DebugEnabled;

        public Knowledge Knowledge;

        /// <summary>
        /// Rebuilt from the stance ID on each refresh; SaveValue writes only when its integer form
        /// is above 1.
        /// </summary>
        private PackedCode _clubStance = PackedCode.Start;

        public KnowledgeEditor()
        {
            this.InitializeComponent();
        }

        public void RefreshView()
        {
            // Knowledge and its CurrentClubStance must both be set, because nothing here checks
            // for null.
            this._clubStance = FlagSetFactory.CreateFlagSetFromUInt(this.Knowledge.CurrentClubStance.ID);
            this.textBoxSummary.Text = this.Knowledge.CurrentClubStance.ToString();
            this.textBoxValue.Text = (this.Knowledge.ClubObjectiveValue).ToString();
            this.UpdateProgress(this.Knowledge.ClubObjectiveValue);
            this.SetObjectiveImage(this.Knowledge.CurrentClubStance.CategoryId);
        }

        private void SetObjectiveImage(int categoryId)
        {
            BitmapImage imgSource = new BitmapImage();
            imgSource.BeginInit();
            // The picture path comes from the category number, so category 3 loads
            // /ClubObjectives/3.jpg.
            imgSource.UriSource = new Uri(string.Concat(@"/ClubObjectives/", categoryId, ".jpg"), UriKind.Relative);
            imgSource.EndInit();
            this.imagePreview.Source = null;
            this.imagePreview.Source = imgSource;
            imgSource = null;
            this.imagePreview.Visibility = System.Windows.Visibility.Visible;
        }
        public void SaveValue()
        {
            if (NumericToIntCaster.ToInt(this._clubStance) > 1)
            {
                this.Knowledge.CurrentClubStance = NationLoader.Load(FlagSetReader.ReadFlagSetValue(this._clubStance));
                byte result = 0;
                // The value is parsed as a byte, which holds 0 to 255. Text such as "300" or "abc"
                // fails the parse and keeps the old value, and the bar then shows that stored
                // value.
                if (byte.TryParse(this.textBoxValue.Text, out result))
                    this.Knowledge.ClubObjectiveValue = result;
                this.UpdateProgress(this.Knowledge.ClubObjectiveValue);
            }
        }
    }
}
