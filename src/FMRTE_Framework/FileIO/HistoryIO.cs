/*
 * A player's history points, kept in a file per player under the history folder: each point is
 * the game date it was taken on and the player's ability and attribute values by name on that
 * date. writeHistoryPoint adds the player's values as they stand now; readHistoryPoints gives all
 * points of the player, none when the player has no file yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using App2;
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework.FileIO
{
    internal static class HistoryIO
    {
        /// <summary>
        /// Where the history files go; one file per player, named by the player's ID.
        /// </summary>
        internal static string Folder = Path.Combine(AppPaths.UserFolder, "History");

        private static string FileOf(Player player) => Path.Combine(Folder, player.ID + ".history");

        internal static Dictionary<DateTime, Dictionary<string, object>> readHistoryPoints(Player player)
        {
            string file = FileOf(player);
            if (!File.Exists(file))
                return new Dictionary<DateTime, Dictionary<string, object>>();
            using (FileStream stream = File.OpenRead(file))
                return (Dictionary<DateTime, Dictionary<string, object>>)new BinaryFormatter().Deserialize(stream);
        }

        /// <summary>
        /// Adds (or replaces) the point of the game's current date.
        /// </summary>
        internal static void writeHistoryPoint(Player player)
        {
            Dictionary<DateTime, Dictionary<string, object>> points = readHistoryPoints(player);
            Dictionary<string, object> values = new Dictionary<string, object>();
            values["CurrentAbility"] = player.CurrentAbility;
            values["PotentialAbility"] = player.PotentialAbility;
            foreach (object group in new object[] { player.TechnicalAttributes, player.MentalAttributes, player.PhysicalAttributes, player.GoalKeeperAttributes })
                foreach (PropertyInfo property in group.GetType().GetProperties())
                    if (property.PropertyType == typeof(sbyte))
                        values[property.Name] = property.GetValue(group, null);
            points[GameEnvironment.BuildDate.Date] = values;
            Directory.CreateDirectory(Folder);
            using (FileStream stream = File.Create(FileOf(player)))
                new BinaryFormatter().Serialize(stream, points);
        }
    }
}
