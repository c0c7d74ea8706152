/*
 * Turns hex text into byte arrays and builds fixed-width byte blocks from dates, counts and
 * message ids. Each value is byte-swapped with SwapByteOrder, printed as zero-padded uppercase hex
 * and parsed back through HexToBytes. Because the swapped value is printed most-significant digit
 * first, the bytes come out least-significant first. Conversion errors are logged and answered
 * with NullByteArray.Value rather than thrown.
 */
using System;
using System.Linq;
using FMRTE.Common;
using FMRTE.CommunicationProtocol.ProtocolData;
using log4net;
using Newtonsoft.Json;

namespace App2
{
    /// <summary>
    ///  A helper class to convert values to byte-swapped hex bytes and hex strings to bytes
    /// </summary>
    internal static class HexBytes
    {  
         //-----------------------------------------------------------
        #region Hex Conversion
        /*
            * Hex data should always have an even number of characters
            */

        /// <summary>
        ///  Converting a hex string to bytes
        /// </summary>
        /// <param name="hex">Hex string to convert</param>
        /// <param name="reverse">Whether to reverse the resulting bytes</param>
        internal static byte[] HexToBytes(string hex, bool reverse = false)
        {
            byte[] bytes;
            try
            {
                int length = hex.Length;
                // One byte per two characters; an odd length leaves a last lone character whose
                // Substring call throws, so the catch below handles it.
                bytes = ByteArrayFactory.CreateByteArray(length / 2);
                for (int i = 0; i < length; i += 2)
                    bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
                if (reverse)
                    bytes = bytes.Reverse().ToArray();
            }
            catch (Exception ex)
            {
                // Null input, non-hex characters and odd lengths all end here instead of reaching
                // the caller.
                LoggingConfigurator.TraceLogger.Error(ex);
                return NullByteArray.Value;
            }
            return bytes;
        }

        internal static int PackDate(DateTime dt)
        {
            // Since & binds tighter than |, the day is masked to 12 bits and ORed under the
            // shifted year; year 3, day 10 gives 12288 | 10 = 12298.
            return (dt.Year << 12 | dt.DayOfYear & 0xfff);
        }

        internal static byte[] DateToBytes(DateTime dt)
        {
            // Day is made zero-based before swapping; Convert.ToUInt16 cannot overflow here
            // because DayOfYear minus one stays between 0 and 365.
            ushort dayReverse = SwapByteOrder(
                Convert.ToUInt16(dt.DayOfYear - 1));
            ushort yearReverse = SwapByteOrder(
                Convert.ToUInt16(dt.Year));
            string s = string.Format("{0}{1}",
                    dayReverse.ToString("X").PadLeft(4, '0'),
                    yearReverse.ToString("X").PadLeft(4, '0'));
            return HexToBytes(s);
        }

        /// <summary>
        /// Unlike the DateTime overload, the day is taken as given, with no minus one.
        /// </summary>
        internal static byte[] DateToBytes(
            ushort dayOfYear,ushort year)
        {
            dayOfYear = SwapByteOrder(dayOfYear);
            year = SwapByteOrder(year);
            string s = string.Format("{0}{1}",
                    dayOfYear.ToString("X").PadLeft(4, '0'),
                    year.ToString("X").PadLeft(4, '0'));
            return HexToBytes(s);
        }

        /// <summary>
        /// Emits first, second, first again, each as four little-endian bytes, 12 bytes in all.
        /// </summary>
        internal static byte[] EncodeTriple(uint first, uint second)
        {
            first = SwapByteOrder(first);
            second = SwapByteOrder(second);
            string s = string.Format("{0}{1}{2}", first.ToString("X").PadLeft(8, '0'),
                second.ToString("X").PadLeft(8, '0'),
                first.ToString("X").PadLeft(8, '0'));
            return HexToBytes(s);
        }

        internal static byte[] IntToHexBytes(int skipInMinutes)
        {
            // Convert.ToUInt32 throws OverflowException for negative minutes, which is not caught
            // here.
            return IntToHexBytes(
                Convert.ToUInt32(skipInMinutes));
        }

        internal static byte[] IntToHexBytes(uint skipInMinutes)
        {
            skipInMinutes = SwapByteOrder(skipInMinutes);
            // A uint never exceeds eight hex digits, so padding always yields exactly four bytes.
            string s = string.Format("{0}", skipInMinutes.ToString("X").PadLeft(8, '0'));
            return HexToBytes(s);
        }

        internal static byte[] FormatPaddedHex(
            int msgId, int repeat, int shiftCount,out string s)
        {
            return FormatPaddedHex(
                Convert.ToUInt32(msgId),
                Convert.ToUInt32(repeat),
                shiftCount, out s);
        }

        internal static byte[] FormatPaddedHex(
            uint msgId, uint repeat, int shiftCount, out string s)
        {
            // The out string ends as shiftCount + 1 zeros for shiftCount of 1 or more, and "00"
            // otherwise; it does not feed the returned bytes.
            s = "0";
            for (int i = shiftCount; i > 1; i--)
                s = string.Format("{0}{1}", s, "0");
            s = string.Format("{0}{1}", s, "0");
            msgId = SwapByteOrder(msgId);
            repeat = SwapByteOrder(repeat);
            string hex = "";
            if (shiftCount > 0)
            {
                string s1 = msgId.ToString("X").PadLeft(8, '0');
                int s2 = 0;
                // A zero block of shiftCount * 8 hex digits, that is shiftCount * 4 zero bytes,
                // sits between id and repeat; shiftCount 1 gives 12 bytes in all.
                hex = string.Format("{0}{1}{2}",
                    s1, s2.ToString("X").PadLeft(
                            shiftCount * 8, '0'),
                repeat.ToString("X").PadLeft(8, '0'));
            }
            else
                hex = string.Format("{0}{1}",
                    msgId.ToString("X").PadLeft(8, '0'),
                    repeat.ToString("X").PadLeft(8, '0'));
            return HexToBytes(hex);
        }

        #endregion Hex Conversion
        #region Reverse Orders
        public static ushort SwapByteOrder(int x)
        {
            // Convert.ToUInt16 throws OverflowException for values below 0 or above 65535.
            return SwapByteOrder(Convert.ToUInt16(x));
        }

        public static ushort SwapByteOrder(short x)
        {
            // Any negative short throws OverflowException instead of being reinterpreted.
            return SwapByteOrder(Convert.ToUInt16(x));
        }

        public static ushort SwapByteOrder(ushort x)
        {
            // Swaps the two bytes, so 0x1234 becomes 0x3412.
            return (ushort)((((x) & 0x00ff) << 8)
                          | (((x) & 0xff00) >> 8));
        }

        internal static uint SwapByteOrder(uint x)
        {
            // Each byte moves to the mirrored position, so 0x11223344 becomes 0x44332211.
            return (uint)((((x) & 0xff000000) >> 24) |
                                        (((x) & 0x00ff0000) >> 8) |
                                        (((x) & 0x0000ff00) << 8) |
                                        (((x) & 0x000000ff) << 24));
        }

        internal static ulong SwapByteOrder(ulong x)
        {
            ulong valueReversed =
                ((x & 0xff00000000000000) >> 56) |
                ((x & 0x00ff000000000000) >> 40) |
                ((x & 0x0000ff0000000000) >> 24) |
                ((x & 0x000000ff00000000) >> 8) |
                ((x & 0x00000000ff000000) << 8) |
                ((x & 0x0000000000ff0000) << 24) |
                ((x & 0x000000000000ff00) << 40) |
                ((x & 0x00000000000000ff) << 56);
            return valueReversed;
        }
        #endregion  Reverse Orders
    }
}
