/*
 * Holds a player's ten physical ratings, including one for each foot, as signed bytes behind
 * read-write properties that store and return each value unchanged. Each rating starts at zero on
 * a new instance and changes only when its own setter is called, so no call order matters.
 */
namespace App2
{
    /// <summary>
    /// Sealed and internal like the mental holder, it uses the same pattern: one private sbyte per
    /// rating and one property over it.
    /// </summary>
    internal sealed class PhysicalAttributes2
    {
        /// <summary>
        /// Hidden from the debugger's variable views so each rating is listed only once, under its
        /// property.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte acceleration;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte agility;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte balance;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte jumping;

        /// <summary>
        /// LeftFoot and RightFoot are stored separately and never checked against each other, so
        /// they may hold any pair of values, including equal ones.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte leftFoot;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte naturalFitness;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte pace;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte rightFoot;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte stamina;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private sbyte strength;

        /// <summary>
        /// Setters accept the full sbyte range of -128 to 127 without checking, so a value such as
        /// -1 is stored and read back as -1.
        /// </summary>
        public sbyte Acceleration
        {
            get { return this.acceleration; }
            set { this.acceleration = value; }
        }

        public sbyte Agility
        {
            get { return this.agility; }
            set { this.agility = value; }
        }

        public sbyte Balance
        {
            get { return this.balance; }
            set { this.balance = value; }
        }

        public sbyte Jumping
        {
            get { return this.jumping; }
            set { this.jumping = value; }
        }

        public sbyte LeftFoot
        {
            get { return this.leftFoot; }
            set { this.leftFoot = value; }
        }

        public sbyte NaturalFitness
        {
            get { return this.naturalFitness; }
            set { this.naturalFitness = value; }
        }

        public sbyte Pace
        {
            get { return this.pace; }
            set { this.pace = value; }
        }

        public sbyte RightFoot
        {
            get { return this.rightFoot; }
            set { this.rightFoot = value; }
        }

        public sbyte Stamina
        {
            get { return this.stamina; }
            set { this.stamina = value; }
        }

        public sbyte Strength
        {
            get { return this.strength; }
            set { this.strength = value; }
        }
    }
}
