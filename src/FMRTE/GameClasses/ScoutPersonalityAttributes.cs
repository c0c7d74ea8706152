/*
 * Holds eight short trait values for a scout and turns them into two weighted totals. Each
 * positive trait adds Weight times its value to the positive score, and each negative trait adds
 * Weight times its magnitude to the negative score. Both totals come from reflecting over the
 * class's public properties, so only the Trait properties take part. The stored score fields
 * change only when a caller assigns them.
 */
using System;
using System.Reflection;
namespace FMRTE.GameClasses
{
    internal sealed class ScoutPersonalityAttributes
    {
        private short _bal = 0;

        private short _initMorale = 0;

        private short _inspReadiness = 0;

        private short _playVerification = 0;

        private short _scoutSpirit = 0;

        private short _scoutTech = 0;

        private short _scoutVerification = 0;

        private short _techVerification = 0;

        public double PositiveScore = 0;

        public double NegativeScore = 0;

        public byte Weight = 0;

        /// <summary>
        /// This runs while every trait and Weight are still 0, so both scores start at 0, and
        /// setting traits or Weight later does not refresh them.
        /// </summary>
        public ScoutPersonalityAttributes()
        {
            PositiveScore = ComputePositiveScore();
            NegativeScore = ComputeNegativeScore();
        }

        public short Trait1
        {
            get
            { return _bal; }
            set
            { _bal = value; }
        }

        public short Trait2
        {
            get
            { return _initMorale; }
            set
            { _initMorale = value; }
        }

        public short Trait3
        {
            get
            { return _inspReadiness; }
            set
            { _inspReadiness = value; }
        }

        public short Trait4
        {
            get
            { return _playVerification; }
            set
            { _playVerification = value; }
        }

        public short Trait5
        {
            get
            { return _scoutSpirit; }
            set
            { _scoutSpirit = value; }
        }

        public short Trait6
        {
            get
            { return _scoutTech; }
            set
            { _scoutTech = value; }
        }

        public short Trait7
        {
            get
            { return _scoutVerification; }
            set
            { _scoutVerification = value; }
        }

        public short Trait8
        {
            get
            { return _techVerification; }
            set
            { _techVerification = value; }
        }

        /// <summary>
        /// Sums Weight times value over every public property whose value is above 0, so zero and
        /// negative traits add nothing; for example, Weight 2 with traits 3, 4 and -5 gives 2×3 +
        /// 2×4 = 14.
        /// </summary>
        public double ComputePositiveScore()
        {
            double fair = 0;
            Type self = GetType();
            PropertyInfo[] pis = self.GetProperties();
            int i = 0;
            while (i < pis.Length)
            {
                PropertyInfo pi = pis[i];
                // The cast to short holds because the only public properties are the eight short
                // Trait properties; PositiveScore, NegativeScore and Weight are fields, which
                // GetProperties does not return.
                short value = (short)pi.GetValue(this, null);
                if (value > 0)
                    fair += Weight * value;
                i += 1;
            }
            return fair;
        }

        /// <summary>
        /// Works like ComputePositiveScore for values below 0; with Weight 2 and a trait of -5,
        /// -Weight * value is -2 × -5 = 10, so each term and the total are never negative.
        /// </summary>
        public double ComputeNegativeScore()
        {
            double unFair = 0;
            Type self = GetType();
            PropertyInfo[] pis = self.GetProperties();
            for (int i = 0; i < pis.Length; i += 1)
            {
                PropertyInfo pi = pis[i];
                short value = (short)pi.GetValue(this, null);
                if (value < 0)
                    unFair += (-Weight * value);
            }
            return unFair;
        }
    }
}
