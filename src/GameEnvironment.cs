/*
 * The attached game's environment: its version level (the major part of its file version), the
 * build date of its executable and the folder of its settings. Attach records these for the game
 * that MemoryAccess now reads.
 */
using System;

namespace App2
{
    internal sealed class GameEnvironment
    {
        internal static int Level { get; private set; }

        internal static DateTime BuildDate { get; private set; }

        internal static string ConfigPath { get; private set; }

        /// <summary>
        /// Makes the game the one MemoryAccess reads and records its level, build date and
        /// settings folder.
        /// </summary>
        internal static void Attach(GameTarget game, int level, DateTime buildDate, string configPath)
        {
            MemoryAccess.Attach(game);
            Level = level;
            BuildDate = buildDate;
            ConfigPath = configPath;
        }
    }
}
