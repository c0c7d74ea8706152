/*
 * Stores a player's state as a binary file and reads it back, and lists the numbered saves kept
 * for a player's slot at the current level. SavePlayer and LoadPlayer must move the same fields in
 * the same order and widths: two short date parts, the scalar fields, then the seven collections
 * through WriteCollection and ReadCollection. Both show any failure in a message box and return
 * false instead of throwing. ListSaveIndices only looks at file names under the level's folder and
 * never opens the files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework;
using App2;

namespace FMRTE_Framework.FileIO
{
    static partial class PlayerIO
    {
        /// <summary>
        /// Writes a player to the specified file at the specified path.
        /// </summary>
        public static bool SavePlayer(Player player, string toFileName)
        {
            try
            {
                // FileMode.Create overwrites an existing file of the same name, so a save replaces
                // the earlier contents completely.
                FileStream fs = new FileStream(toFileName, FileMode.Create, FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fs);

                /*
                 * Save Player Data
                 */
                //General Data
                bw.Write((short)player.Date.DayOfYear);
                // The date is stored as day of year and year, two shorts, and LoadPlayer rebuilds
                // the month and day from them.
                bw.Write((short)player.Date.Year);
                bw.Write(player.TeamID);
                bw.Write(player.LocID);
                bw.Write(player.Rat);
                bw.Write(player.Form);
                bw.Write(player.ActiveLength);
                bw.Write(player.RecLevel);
                bw.Write(player.forType);
                

                // The collections follow the scalar fields in a fixed order that the
                // ReadCollection calls in LoadPlayer repeat, so reordering either side makes files
                // load into the wrong lists.
                WriteCollection(player.Achievements, fs, "");
                WriteCollection(player.PreviousLocIDs, fs, "");
                WriteCollection(player.OldAttributes, fs, "");
                WriteCollection(player.NewAttributes, fs, "");
                WriteCollection(player.QuirkIDs, fs, "");
                WriteCollection(player.InterestIDs, fs, "");
                WriteCollection(player.ReserveRoles, fs, "");

                fs.Flush();
                bw.Close();
                fs.Close();

                return true;
            }
            catch (Exception e)
            {
                MessageBoxResult mbr = MessageBox.Show(e.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// Reads the Player from the specified file at the specified path.
        /// </summary>
        public static bool LoadPlayer(Player player, string fileName)
        {
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                BinaryReader br = new BinaryReader(fs);

                /*
                 * Read Player Data
                 */
                //General Data
                short dayOfYear = br.ReadInt16();
                short year = br.ReadInt16();
                int month;
                int day;
                DateCalculator.AddDaysToDate(year, dayOfYear, out month, out day);
                // If the year or computed month is not valid, the player's existing Date is kept
                // instead of being replaced.
                if (year > 0 && month >= 1)
                    player.Date = new DateTime(year, month, day);

                // TeamID and LocID are read back as single bytes and the rest as 16-bit values, so
                // these widths must match what SavePlayer writes for each field.
                player.TeamID = br.ReadByte();
                player.LocID = br.ReadByte();
                player.Rat = br.ReadInt16();
                player.Form = br.ReadInt16();
                player.ActiveLength = br.ReadInt16();
                player.RecLevel = br.ReadInt16();
                player.forType = br.ReadInt16();

                ReadCollection(player.Achievements, br, "");
                ReadCollection(player.PreviousLocIDs, br, "");
                ReadCollection(player.OldAttributes, br, "");
                ReadCollection(player.NewAttributes, br, "");
                ReadCollection(player.QuirkIDs, br, "");
                ReadCollection(player.InterestIDs, br, "");
                ReadCollection(player.ReserveRoles, br, "");

                // Closing the reader also closes the FileStream under it.
                br.Close();

                return true;
            }
            catch (Exception e)
            {
                MessageBoxResult mbr = MessageBox.Show(e.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// Returns the sorted save indices of the given player stored in the current level's folder.
        /// </summary>
        public static List<int> ListSaveIndices(Player player)
        {
            List<int> toReturn;

            int type = GameEnvironment.Level;

            // Saves sit in a subfolder of .players named after the current level number;
            // Directory.GetFiles throws if it does not exist, and that exception is not caught
            // here.
            string folder = Path.Combine(AppPaths.SafeBaseDirectory, ".players", "" + type);
            string[] fileNames = Directory.GetFiles(folder);

            toReturn = new List<int>();
            foreach (string file in fileNames)
            {
                string relative = Path.GetFileName(file);
                // Names follow level-slot-index.player, so for level 2 and slot 3 the file
                // 2-3-7.player reduces to 7. A name such as 2-31-5.player also passes this prefix
                // test, but the replacements leave it unparseable and it is skipped.
                if (relative.StartsWith("" + type + "-" + player.SlotID))
                {
                    string clean = relative.Replace("" + type + "-" + player.SlotID + "-", "");
                    clean = clean.Replace(".player", "");
                    int id = -1;
                    if (int.TryParse(clean, out id))
                    {
                        toReturn.Add(id);
                    }
                }
            }
            // Indices are returned in ascending order, whatever order the file system listed them
            // in.
            toReturn.Sort();
            return toReturn;
        }
    }
}
