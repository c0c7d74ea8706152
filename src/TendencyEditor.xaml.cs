/*
 * Lets a tendency be picked from a combo box of translated titles. Refresh rebuilds the list on
 * each call, then shows and selects CurrentTendency, which callers set first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework;

namespace App2
{
    /// <summary>
    /// Interaction logic for TendencyEditor.xaml
    /// </summary>
    internal sealed partial class TendencyEditor : UserControl
    {
        public Tendency CurrentTendency = Tendency.None;
        public TendencyEditor()
        {
            InitializeComponent();
        }

        private void InitializeLocalization()
        {
            TendencyBox.Items.Clear();
            // The upper bound must stay below 255, or the byte counter wraps and the loop never
            // ends.
            for (byte i = (byte)Tendency.None; i <= (byte)Tendency.All_Out_Defence; i++)
            {
                int item = TendencyBox.Items.Add(new KeyValuePair<byte, string>(i, TextFormatter.Normalize(string.Format("Tendency_{0}_Title_", i, "id"))));
            }
            // A second range of values is appended after the first, each entry keyed by its byte
            // value.
            for (byte i = (byte)Tendency.VerySpecificModeL3; i <= (byte)Tendency.CompleteIndependence; i++)
            {
                int item = TendencyBox.Items.Add(new KeyValuePair<byte, string>(i, TextFormatter.Normalize(string.Format("Tendency_{0}_Title_", i, "id"))));
            }
            
            // The box shows the translated title, while selection works on the byte Key.
            TendencyBox.DisplayMemberPath = "Value";
            TendencyBox.SelectedValuePath = "Key";
        }

        public void Refresh()
        {
            InitializeLocalization();
            DescriptionBox.Text = string.Format("{0}", CurrentTendency);
            TendencyBox.SelectedValue = CurrentTendency;
        }
    }
}
