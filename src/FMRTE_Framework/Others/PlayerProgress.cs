/*
 * Pairs a player with their history points, read once at construction and keyed by date, each date
 * holding a name-to-value map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Controls;

namespace FMRTE_Framework.Others {
    internal sealed class PlayerProgress {
        public FMRTE_Framework.GameObjects.Player player;
        public Dictionary<DateTime, Dictionary<string, object>> HistoryPoints;

        public PlayerProgress(FMRTE_Framework.GameObjects.Player p) {
            player = p;
            HistoryPoints=FMRTE_Framework.FileIO.HistoryIO.readHistoryPoints(player);
        }
    }
}
