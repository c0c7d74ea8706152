/*
 * Reads clubs and teams out of the running game through one shared MemoryScanner, then expands
 * each team into team–player pairs, filters and groups them, and walks the groups to fill Players
 * and to pick a selected player or player-staff id. A second walk over the teams resolves each
 * manager id to a Staff object or, failing that, to a Gamer. The ManagerState reached through the
 * context is shared state throughout: its selected ids are reset before the player walk and then
 * read as stop and branch conditions. Manager state is loaded last with the same scanner, and the
 * result flag depends on the final list counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        private bool BuildSquads()
        {
            // This single scanner is passed to every LoadObjects and LoadState call below, and its
            // Advance result limits how far the player walk goes.
            MemoryScanner scanner = MemoryScanner.GetInstance(IntConstants.Get(57156) != 0);
            LogMessage(StringTable.Get(33356), (ActivityState)IntConstants.Get(57160));
            Clubs = LoadObjects<Club>(DataSourceAddressesReader.Invoke(context).Clubs, StringTable.Get(29931), IntConstants.Get(57164), IntConstants.Get(57168) != 0, IntConstants.Get(57172) != 0, scanner);
            LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33389), Clubs.Count), (ActivityState)IntConstants.Get(57176));

            // A null Clubs list takes its outcome from a constant flag. Otherwise the club count
            // must pass a threshold, or the method skips straight to the return at the end.
            if (Clubs == null ? IntConstants.Get(57184) != 0 : Clubs.Count > IntConstants.Get(57180))
            {
                LogMessage(StringTable.Get(33418), (ActivityState)IntConstants.Get(57188));

                // The repair runs only when the game's team collection reports one specific count.
                // It takes the first club accepted by IsClubSizeAboveLimit and reads one element,
                // at a constant index, from what TeamsOfClubOrNation returns for that club.
                if (TeamCountAccessor.Invoke(DataSourceAddressesReader.Invoke(context).Teams) == IntConstants.Get(57192))
                {
                    Team firstTeam = TeamsOfClubOrNation.Invoke(Clubs.Find(DelegateCache.Shared.IsClubSizeAboveLimit))[IntConstants.Get(57196)];
                    // The team's address, converted through FlagSetFactory and
                    // MemoryAccess.ToUInt322, is written into the game's Teams only if the team is
                    // the same base object as NoBaseObject.Value.
                    if (BaseObjectEqualityComparer.AreDifferentBaseObjects(firstTeam, NoBaseObject.Value))
                    {
                        LayoutListVTableSignatureSetter.Invoke(DataSourceAddressesReader.Invoke(context).Teams, MemoryAccess.ToUInt322(FlagSetFactory.CreateFlagSetFromUInt(firstTeam.Address)));
                    }
                }

                Teams = LoadObjects<Team>(DataSourceAddressesReader.Invoke(context).Teams, StringTable.Get(33451), IntConstants.Get(57200), IntConstants.Get(57204) != 0, IntConstants.Get(57208) != 0, scanner);
                LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33462), Clubs.Count), (ActivityState)IntConstants.Get(57212));

                // This early return happens before ManagerState is touched, so the selected ids
                // keep their previous values.
                if (Teams == null ? IntConstants.Get(57220) != 0 : Teams.Count == IntConstants.Get(57216))
                {
                    return IntConstants.Get(57224) != 0;
                }

                // Both ids are reset so that the checks inside the group walk start from known
                // constants.
                DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerId = IntConstants.Get(57228);
                DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerStaffId = IntConstants.Get(57232);

                // The query is deferred, so Count() on the log line and the foreach below each
                // enumerate it again over Teams. Pairs with an invalid player id are dropped, the
                // rest are grouped by GetPairPlayerCount, and each group is wrapped by
                // SummarizePlayerGroup.
                IEnumerable<PlayerGroupSummary<int, int, IGrouping<int, Player>>> groups = Teams
                    .SelectMany<Team, Player, TeamPlayerPair<Team, Player>>(DelegateCache.Shared.GetTeamPlayers, DelegateCache.Shared.PairTeamWithPlayer)
                    .Where(DelegateCache.Shared.IsPairPlayerIdValid)
                    .GroupBy<TeamPlayerPair<Team, Player>, int, Player>(DelegateCache.Shared.GetPairPlayerCount, DelegateCache.Shared.GetPairPlayer)
                    .Select<IGrouping<int, Player>, PlayerGroupSummary<int, int, IGrouping<int, Player>>>(DelegateCache.Shared.SummarizePlayerGroup);

                LogMessage(ThreeObjectConcatenator.ConcatThree(StringTable.Get(33491), groups.Count(), StringTable.Get(19486)), (ActivityState)IntConstants.Get(57236));

                // Holds the last position returned by scanner.Advance. Once it passes a limit, no
                // further players are added.
                int scanIndex = IntConstants.Get(57240);
                foreach (PlayerGroupSummary<int, int, IGrouping<int, Player>> group in groups)
                {
                    // Every path through this inner loop ends in a break, so only the first player
                    // of each group is examined.
                    foreach (Player player in GroupPlayersAccessor.Invoke(group))
                    {
                        int groupKey = GroupSummaryKey.Invoke(group);

                        // While no player is selected and this player is valid, a constant flag
                        // decides. In every other case the player is selected only when the group
                        // key equals the current selected id.
                        bool isSelected = DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerId != 0 || !player.IsValid()
                            ? DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerId == groupKey
                            : IntConstants.Get(57248) != 0;

                        if (isSelected)
                        {
                            // The limit is checked before anything is added, so a group reached
                            // after the scan limit changes nothing.
                            if (scanIndex > IntConstants.Get(57252))
                            {
                                break;
                            }

                            DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerId = groupKey;

                            // When SingletonHolder183 is true for the configuration, the log line
                            // is written only for one particular selected id. Otherwise a constant
                            // flag decides.
                            if (SingletonHolder183.Invoke(AppPaths.Configuration)
                                ? DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerId == IntConstants.Get(57256)
                                : IntConstants.Get(57260) != 0)
                            {
                                LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33544), GroupSummaryCount.Invoke(group)), (ActivityState)IntConstants.Get(57264));
                            }

                            // The lookup key is the group key minus ConstantTable.ShortValue23.
                            // For example, a key of 120 with an offset of 20 looks up 100. A key
                            // smaller than the offset wraps to a large uint.
                            Players.Add(PlayerAtAddress.Get((uint)(groupKey - ConstantTable.ShortValue23)));

                            // Advance both updates scanIndex and decides whether this group stops
                            // here.
                            if ((scanIndex = scanner.Advance(groupKey, (byte)IntConstants.Get(57268))) > IntConstants.Get(57272))
                            {
                                break;
                            }
                        }
                        else if (DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerStaffId == IntConstants.Get(57276))
                        {
                            // The id is computed before the validity check, but it is stored only
                            // when the PlayerStaff is valid.
                            PlayerStaff playerStaff = PlayerStaffAtAddress.Get(player.Address);
                            int playerStaffId = MemoryAccess.ToUInt322(FlagSetFactory.CreateFlagSetFromUInt(playerStaff.UniqueId));
                            if (playerStaff.IsValid())
                            {
                                DataSourceAddressesReader.Invoke(context).ManagerState.SelectedPlayerStaffId = playerStaffId;
                            }
                        }
                        break;
                    }
                }

                Staff.Clear();
                ReserveStaff.Clear();

                foreach (Team team in Teams)
                {
                    // The walk stops once the selected staff id is past its threshold and the
                    // selected gamer id is past its own. Both checks read ManagerState, which this
                    // loop itself updates.
                    if (DataSourceAddressesReader.Invoke(context).ManagerState.SelectedStaffId <= IntConstants.Get(57280)
                        ? IntConstants.Get(57288) != 0
                        : DataSourceAddressesReader.Invoke(context).ManagerState.SelectedGamerId > IntConstants.Get(57284))
                    {
                        break;
                    }

                    uint managerId = team.GetManagerId();
                    // Manager ids at or below the constant are skipped entirely.
                    if (managerId > (uint)IntConstants.Get(57292))
                    {
                        Staff staff = StaffByAddress.Get(managerId);
                        // A valid Staff always wins. The gamer path is tried only when the staff
                        // entry is invalid and no gamer has been selected yet.
                        if (staff.IsValid())
                        {
                            DataSourceAddressesReader.Invoke(context).ManagerState.SelectedStaffId = MemoryAccess.ToUInt322(FlagSetFactory.CreateFlagSetFromUInt(staff.UniqueId));

                            if (SingletonHolder183.Invoke(AppPaths.Configuration)
                                ? DataSourceAddressesReader.Invoke(context).ManagerState.SelectedStaffId == IntConstants.Get(57296)
                                : IntConstants.Get(57300) != 0)
                            {
                                LogMessage(StringTable.Get(33609), (ActivityState)IntConstants.Get(57304));
                            }

                            Staff.Add(staff);
                        }
                        else if (DataSourceAddressesReader.Invoke(context).ManagerState.SelectedGamerId == IntConstants.Get(57308))
                        {
                            // The subtraction happens in long and is then cast. For example, a
                            // managerId of 5 with an offset of 7 gives -2, which wraps to
                            // 4294967294.
                            uint gamerId = (uint)((long)managerId - ShortTableOne.ShortValue01);
                            Gamer gamer = GamerAtAddress.Get(gamerId);
                            if (gamer.IsValid())
                            {
                                DataSourceAddressesReader.Invoke(context).ManagerState.SelectedGamerId = MemoryAccess.ToUInt322(FlagSetFactory.CreateFlagSetFromUInt(gamer.UniqueId));
                                LogMessage(StringTable.Get(33692), (ActivityState)IntConstants.Get(57312));
                                // The gamer is added to both lists, so it counts in Staff.Count as
                                // well as in ReserveStaff.
                                Staff.Add((Staff)gamer);
                                ReserveStaff.Add((Staff)gamer);
                            }
                        }
                    }
                }

                LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33739), Staff.Count()), (ActivityState)IntConstants.Get(57316));
                LogMessage(StringTable.Get(33816), (ActivityState)IntConstants.Get(57320));
                // Reuses the same scanner, so this load continues from the scanner state left by
                // the loads above.
                CountRecords(DataSourceAddressesReader.Invoke(context).ManagerState, StringTable.Get(33853), null, IntConstants.Get(57324) != 0, scanner, IntConstants.Get(57328) != 0);

                // The detailed counts are logged only when SingletonHolder183 is true for
                // AppPaths.Configuration.
                if (SingletonHolder183.Invoke(AppPaths.Configuration))
                {
                    LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33868), Players.Count), (ActivityState)IntConstants.Get(57332));
                    LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33901), Staff.Count), (ActivityState)IntConstants.Get(57336));
                    LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33946), PlayerStaffLinks.Count), (ActivityState)IntConstants.Get(57340));
                    LogMessage(ObjectConcatHelper.Concat(StringTable.Get(33987), ReserveStaff.Count), (ActivityState)IntConstants.Get(57344));
                }

                // A Players count at or below the threshold yields a constant flag. Above it, the
                // result depends on whether the Staff count passes its own threshold.
                if (Players.Count <= IntConstants.Get(57348)
                    ? IntConstants.Get(57356) != 0
                    : Staff.Count > IntConstants.Get(57352))
                {
                    return IntConstants.Get(57360) != 0;
                }
            }
            // This is reached when the club check fails or when the count check above is false.
            return IntConstants.Get(57364) != 0;
        }
    }
}
