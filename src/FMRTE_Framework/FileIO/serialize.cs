/*
 * Writes and reads a shorter fixed-layout player record holding only the date and the scalar
 * fields, without any collections. The field order differs from PlayerIO's format, so a file from
 * one cannot be read by the other. On failure the writer returns false and the reader returns
 * null; the files are opened before the try blocks, so errors there reach the caller.
 */
using System;
using System.IO;
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework.FileIO
{
    static class serialize
    {
        /*
		 * Writes the Player file
		 * 
		 */
		public static bool WritePlayerFile(string fileName, Player player)
        {
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            BinaryWriter bw = new BinaryWriter(fs);
            try
            {
                // The date takes one 64-bit value here, where PlayerIO stores it as two shorts.
                bw.Write(player.Date.ToBinary());
                bw.Write(player.Rat);
                bw.Write(player.Form);
                bw.Write(player.TeamID);
                bw.Write(player.LocID);
                bw.Write(player.forType);
                bw.Write(player.RecLevel);
                bw.Write(player.ActiveLength);
                bw.Flush();
                bw.Close();
                fs.Close();

                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /*
         * Reads the file into the player
         * 
         */
        public static Player ReadPlayerFile(string fileName, Player player)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);

            try
            {
                // Fields are read in exactly the order WritePlayerFile writes them, and the Player
                // passed in is filled and returned.
                player.Date = DateTime.FromBinary(br.ReadInt64());
                player.Rat = br.ReadInt16();
                player.Form = br.ReadInt16();
                player.TeamID = br.ReadByte();
                player.LocID = br.ReadByte();
                player.forType = br.ReadInt16();
                player.RecLevel = br.ReadInt16();
                player.ActiveLength = br.ReadInt16();

                br.Close();
                fs.Close();

                return player;
            }
            catch (Exception)
            {

                return null;
            }
        }
    }
}
