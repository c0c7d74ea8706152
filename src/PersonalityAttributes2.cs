/*
 * Holds a player's eight personality ratings as signed bytes behind read-write properties. Each
 * get returns its field and each set overwrites it with no check. A new instance starts with all
 * eight at zero, and a rating changes only through its own setter.
 */
namespace App2
{
    /// <summary>
    /// Follows the same one-field-per-property pattern as the mental and physical holders. The
    /// three classes share no state, so each rating group is read and written independently.
    /// </summary>
    internal sealed class PersonalityAttributes2
    {

        /// <summary>
        /// Hidden from the debugger so each trait shows once, under its property name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte adaptability;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte ambition;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte loyalty;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte pressure;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte professional;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte sportsmanship;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte temperament;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte controversy;

        public sbyte Adaptability
        {
            get { return this.adaptability; }
            set { this.adaptability = value; }
        }

        public sbyte Ambition
        {
            get { return this.ambition; }
            set { this.ambition = value; }
        }

        public sbyte Loyalty
        {
            get { return this.loyalty; }
            set { this.loyalty = value; }
        }

        public sbyte Pressure
        {
            get { return this.pressure; }
            set { this.pressure = value; }
        }

        public sbyte Professional
        {
            get { return this.professional; }
            set { this.professional = value; }
        }

        public sbyte Sportsmanship
        {
            get { return this.sportsmanship; }
            set { this.sportsmanship = value; }
        }

        public sbyte Temperament
        {
            get { return this.temperament; }
            set { this.temperament = value; }
        }

        /// <summary>
        /// As with every setter here, any sbyte from -128 to 127 is kept as given, and no other
        /// trait is recalculated when this one changes.
        /// </summary>
        public sbyte Controversy
        {
            get { return this.controversy; }
            set { this.controversy = value; }
        }
    }
}
