/*
 * Two WPF pages built on PageBase share one life cycle: load(ptr) fills the page from a game
 * object, save() writes back and returns a normalized empty string, and trkId returns a constant.
 * player_progress looks up the player for the pointer and loads its history. Its history buttons
 * move a window of visible points by changing startIndex, then refresh the lines and then the
 * attributes. StaffSelectionPage keeps one checkbox per attribute in staffList, and each
 * checkbox's Tag holds a 1-based bit number. load turns the player's attributesVector into ticks,
 * and save packs the ticks back into a long.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace FMRTE_GUI.Pages
{
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shapes;

    /// <summary>
    ///     Interaction logic for player_progress.xaml
    /// </summary>
    internal sealed partial class player_progress : App2.PageBase
    {
        #region Attributes

        /// <summary>
        /// Sixteen brushes, filled by initColors in a fixed order.
        /// </summary>
        List<Brush> colors;
        private FMRTE_Framework.GameObjects.Player currentP = null;
        /// <summary>
        /// Lines currently drawn, keyed by string; each Polyline's Stroke is reused as its colour
        /// when the plots are redrawn.
        /// </summary>
        Dictionary<string, Polyline> displayedLines;
        FMRTE_Framework.Others.PlayerProgress history;
        double horizSpace;
        int range;

        double vertSpace;
        public object Extra;
        private SolidColorBrush fontColor;

        #endregion Attributes

        public player_progress()
        {
            this.InitializeComponent();
        }

        #region Overrides

        internal override int trkId { get { return App2.IntConstants.Get(100072); } }
        /// <summary>
        /// currentP is set before loadHistory runs, which receives the public Extra field as it
        /// stands when load is called.
        /// </summary>
        public override void load(uint ptr)
        {
            this.currentP = FMRTE_Framework.GameObjects.Player.search(ptr);
            loadHistory(ptr, Extra);
        }

        private void initColors()
        {
            colors = new System.Collections.Generic.List<Brush>();
            colors.Add(new SolidColorBrush(Colors.Blue));
            colors.Add(new SolidColorBrush(Colors.Red));
            colors.Add(new SolidColorBrush(Colors.Yellow));
            colors.Add(new SolidColorBrush(Colors.Orange));
            colors.Add(new SolidColorBrush(Colors.Violet));
            colors.Add(new SolidColorBrush(Colors.Green));
            colors.Add(new SolidColorBrush(Colors.Silver));
            colors.Add(new SolidColorBrush(Colors.Brown));
            colors.Add(new SolidColorBrush(Colors.Cyan));
            colors.Add(new SolidColorBrush(Colors.DarkBlue));
            colors.Add(new SolidColorBrush(Colors.DarkGreen));
            colors.Add(new SolidColorBrush(Colors.DarkMagenta));
            colors.Add(new SolidColorBrush(Colors.DarkOrange));
            colors.Add(new SolidColorBrush(Colors.DarkViolet));
            colors.Add(new SolidColorBrush(Colors.DodgerBlue));
            colors.Add(new SolidColorBrush(Colors.Pink));
        }
        public override string save()
        {
            return App2.TextFormatter.Normalize("");
        }

        #endregion Overrides

        #region Plots

        #region Plots Drawing

        /// <summary>
        ///     Inicializa os gráficos
        /// </summary>
        private void initPlot()
        {
            drawPlotGrid(range);
        }

        private void redrawPlots()
        {
            // If displayedLines is null the lifted comparison is false, so nothing is redrawn;
            // otherwise lines are redrawn only when their count is above a threshold.
            if(displayedLines?.Count > App2.IntConstants.Get(100540))
            {
                // Keys and strokes are copied into a new dictionary, so the loop walks this
                // snapshot rather than displayedLines while addPlot runs, and each line keeps its
                // colour.
                var keysAndColors = displayedLines.ToDictionary(entry => entry.Key, entry => entry.Value.Stroke);
                foreach (var pair in keysAndColors)
                    addPlot(pair.Key, pair.Value);
            }
        }

        #endregion Plots Drawing

        #region Searching/Navigation

        /// <summary>
        /// startIndex is the first history point shown and VISIBLE_POINTS is the window width; the
        /// history buttons move startIndex within totalHistoryPoints.
        /// </summary>
        private int totalHistoryPoints = App2.IntConstants.Get(100576);
        private int startIndex = App2.IntConstants.Get(100580);
        private int VISIBLE_POINTS = App2.IntConstants.Get(100584);

        #endregion Searching/Navigation

        private void btnHistoryNext_Click(object sender, RoutedEventArgs e)
        {
            // Moves forward only while the window's end, startIndex + VISIBLE_POINTS, is still
            // below totalHistoryPoints; lines are rebuilt before the attributes are refreshed.
            if (startIndex + VISIBLE_POINTS < totalHistoryPoints)
            {
                startIndex = startIndex + App2.IntConstants.Get(100548);
                updateLines();
                updateAttributes();
            }
        }

        private void btnHistoryPrev_Click(object sender, RoutedEventArgs e)
        {
            // Moves back only while startIndex is above a lower bound, then refreshes lines and
            // attributes in the same order as the next button does.
            if (startIndex > App2.IntConstants.Get(100552))
            {
                startIndex = startIndex - App2.IntConstants.Get(100556);
                updateLines();
                updateAttributes();
            }
        }
        #endregion Plots
    }
}

namespace App2
{
    using System.CodeDom.Compiler;

    using System.Collections;


    using System.Linq;

    using System.Windows;

    using System.Windows.Controls;

    using System.Windows.Controls.Primitives;


    /// <summary>
    ///     Interaction logic for
    ///     StaffSelectionPage.xaml
    /// </summary>
    internal sealed partial class StaffSelectionPage :
                                            PageBase
    {
        private FMRTE_Framework.GameObjects.Player player = null;

        public StaffSelectionPage()
        {
            this.InitializeComponent();
        }

        #region Overrides

        internal override int trkId { get { return IntConstants.Get(100588); } }
        public override void load(uint ptr)
        {
            var player = ptr;

            resetSelection();

            // If PlayerStaffLinks has a link whose playerId equals the pointer, the player is
            // looked up with search; otherwise a new Player is built from the same pointer.
            if (GameDatabase.PlayerStaffLinks
                                                       .Find(x => x.playerId == player)
                                      != null)
                this.player = FMRTE_Framework.GameObjects.Player.search(ptr);
            else
                this.player = new FMRTE_Framework.GameObjects.Player(ptr);

            // Each checkbox's state is set from the stored mask, so the ticks follow
            // attributesVector.
            this.ApplySelectionMask(this.player.attributesVector);
        }

        public override string save()
        {
            // The ticks are packed back into attributesVector, so load must have set this.player
            // first.
            this.player.attributesVector = this.ReadSelectionMask();

            return TextFormatter.Normalize("");
        }
        #endregion Overrides

        #region Selection/Save

        private void btnSelectAll_Click(
                                        object sender,
                                        RoutedEventArgs e)
        {
            // Every item in staffList must be a CheckBox, because the cast throws for any other
            // item.
            for (int i = 0; i < staffList.Items.Count; i++)
                ((CheckBox)(staffList.Items[i])).IsChecked = true;
        }

        private void btnClear_Click(
                                    object sender,
                                    RoutedEventArgs e)
        {
            for (int i = 0; i < staffList.Items.Count; i++)
                ((CheckBox)
                  (staffList.Items[i])).IsChecked = false;
        }

        public void ApplySelectionMask(long vector)
        {
            // GetBytes gives the long's 8 bytes in machine byte order, and BitArray numbers bits
            // from bit 0 of byte 0, so on a little-endian machine index 0 is the lowest bit.
            // Example: vector 5 (binary 101) ticks the boxes tagged 1 and 3 and clears the rest.
            var bits = BitConverter.GetBytes(vector);

            BitArray bitArray = new BitArray(bits);

            int i = 0;
            while (i < staffList.Items.Count)
            {
                CheckBox c = (CheckBox)staffList.Items[i];

                // Tag must hold a boxed int from 1 to 64, because the unbox throws for any other
                // type; bitIndex - 1 then selects the bit.
                int bitIndex = (int)c.Tag;

                if (bitArray[bitIndex - 1]) c.IsChecked = true;
                else c.IsChecked = false;

                i++;
            }
        }

        public long ReadSelectionMask()
        {
            // Holds one bool per bit, indexed by Tag - 1, so bits that have no checkbox stay
            // false.
            bool[] bools = new bool[IntConstants.Get(100652)];

            //Inicializa o array com falsos para limpar as informações
            for(int i = 0; i < bools.Length; i++)
                bools[i] = false;

            //Adiciona as checkboxes ao BitArray
            for (int i = 0; i < staffList.Items.Count; i++)
            {
                CheckBox c = (CheckBox)staffList.Items[i];

                int bitIndex = (int)c.Tag;

                // IsChecked.Value throws for an indeterminate (null) checkbox, so every box must
                // be either true or false here.
                bools[bitIndex - 1] = c.IsChecked.Value;
            }

            BitArray bitArray = new BitArray(bools);

            // ToInt64 reads the first 8 bytes of the packed array in machine byte order, which
            // mirrors GetBytes in ApplySelectionMask.
            long value = BitConverter.ToInt64(toByteArray(bitArray), 0);

            return value;
        }

        private byte[] toByteArray(BitArray bits)
        {
            // The byte count rounds up: 64 bits give 8 bytes, and 65 bits would give 9.
            int numBytes = bits.Length / 8;
            if (bits.Length % 8 > 0) numBytes++;

            byte[] ret = new byte[numBytes];

            byte currentByte = (byte)0;
            byte mask = (byte)1;
            int bytePos = 0;

            for (int i = 0; i < bits.Length; i++)
            {
                // Bits are packed least significant first: mask doubles through 1, 2, 4 and on to
                // 128, then resets after every eighth bit. Example: true, false, true followed by
                // five false gives byte 5.
                if (bits[i]) { currentByte += mask; }
                if (i % 8 == 7)
                {
                    ret[bytePos] = currentByte;
                    bytePos++; currentByte = (byte)0; mask = (byte)1;
                }
                else { mask *= (byte)2; }
            }
            return ret;
        }

        #endregion Selection/Save
    }
}
