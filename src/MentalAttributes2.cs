/*
 * Holds a player's fourteen mental ratings, each as a signed byte in a private field with a
 * matching read-write property. Nothing runs between a property and its field: a get returns the
 * stored byte and a set overwrites it, so values pass through unchanged in both directions and no
 * call order is needed. A new instance starts with every rating at zero, the sbyte default, until
 * a caller assigns it.
 */
namespace App2
{
    /// <summary>
    /// Sealed and internal, so only code in the same assembly can create or read it. It holds no
    /// other state and keeps no link between ratings, so changing one never alters another.
    /// </summary>
    internal sealed class MentalAttributes2
    {
        /// <summary>
        /// The attribute hides each field from the debugger's variable views, so every rating
        /// appears once, under its property name, rather than twice.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte aggression;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte anticipation;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte bravery;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte composure;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte concentration;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte vision;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte decisions;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte determination;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte flair;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte leadership;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte offTheBall;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte positioning;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte teamwork;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte workrate;

        /// <summary>
        /// Like every setter here, this stores the value with no range check, so any sbyte from
        /// -128 to 127 is kept as given. A caller that narrows an int gets wraparound first:
        /// (sbyte)200 in an unchecked context becomes -56, and that is what gets stored.
        /// </summary>
        public sbyte Aggression
        {
            get { return this.aggression; }
            set { this.aggression = value; }
        }

        public sbyte Anticipation
        {
            get { return this.anticipation; }
            set { this.anticipation = value; }
        }

        public sbyte Bravery
        {
            get { return this.bravery; }
            set { this.bravery = value; }
        }

        public sbyte Composure
        {
            get { return this.composure; }
            set { this.composure = value; }
        }

        public sbyte Concentration
        {
            get { return this.concentration; }
            set { this.concentration = value; }
        }

        public sbyte Vision
        {
            get { return this.vision; }
            set { this.vision = value; }
        }

        public sbyte Decisions
        {
            get { return this.decisions; }
            set { this.decisions = value; }
        }

        public sbyte Determination
        {
            get { return this.determination; }
            set { this.determination = value; }
        }

        public sbyte Flair
        {
            get { return this.flair; }
            set { this.flair = value; }
        }

        public sbyte Leadership
        {
            get { return this.leadership; }
            set { this.leadership = value; }
        }

        public sbyte OffTheBall
        {
            get { return this.offTheBall; }
            set { this.offTheBall = value; }
        }

        public sbyte Positioning
        {
            get { return this.positioning; }
            set { this.positioning = value; }
        }

        public sbyte Teamwork
        {
            get { return this.teamwork; }
            set { this.teamwork = value; }
        }

        /// <summary>
        /// Setting Workrate, like any other rating, leaves the other thirteen fields untouched.
        /// </summary>
        public sbyte Workrate
        {
            get { return this.workrate; }
            set { this.workrate = value; }
        }
    }
}
