/*
 * Pairs a byte value with its offset, formats both as hex, and supplies a comparer whose equality
 * rule a flag switches; hashing uses the value alone.
 */
using System.Collections.Generic;

namespace FMRTE_Framework.DataManagment.MemoryDumper
{
    public class ByteDump
    {
        public byte Value { get; set; }
        public int Offset { get; set; }
        [Newtonsoft.Json.JsonIgnore] public int Address { get => Offset; set => Offset = value; }
        [Newtonsoft.Json.JsonIgnore] public byte Content { get => Value; set => Value = value; }

        /// <summary>
        /// Value 255 at offset 16 prints as "FF:  00000010".
        /// </summary>
        public override string ToString() =>
            $"{Value:X2}:  {Offset:X8}";
    }
}

namespace App2
{
    using FMRTE_Framework.DataManagment.MemoryDumper;

   internal sealed class ByteDumpComparer : IEqualityComparer<ByteDump>
        {
           
            public bool Inverse { get; set; }
            public ByteDumpComparer(bool inverse) 
            {
                Inverse =inverse;
            }

            public bool Equals(ByteDump x, ByteDump y)
            {
                if (Inverse)
                {
                    // When values match, offset equality is compared with IntConstants.Get(60172);
                    // when they differ, IntConstants.Get(60176) alone decides.
                    return (x.Value != y.Value ? IntConstants.Get(60176) : ((x.Offset == y.Offset ? 1 : 0) == IntConstants.Get(60172) ? 1 : 0)) != 0;
                }
                else
                {
                    return (x.Value != y.Value ? IntConstants.Get(60180) : (x.Offset == y.Offset ? 1 : 0)) != 0;
                }
                
            }

            /// <summary>
            /// Ignores Offset, so records differing only in offset share a hash and Equals settles
            /// them.
            /// </summary>
            public int GetHashCode(ByteDump codeh)
            {
                return codeh.Value.GetHashCode();
            }
        }
}
