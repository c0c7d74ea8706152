/*
 * Loads game data into the shared lists of this partial class, and links the manager's current
 * player, team and club to a pending transfer. InitializeLists resets every list to empty and
 * should run first, because TryCompleteTransfer reads Transfers before it may reload it.
 * ApplyTransferRule runs a chain of checks and list reads, and stops at the first check that
 * fails. TryCompleteTransfer finds the first matching transfer and writes its player, team and
 * club addresses into the shared context.
 */
namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        /// <summary>
        /// Returns a result taken from the constant table at each exit. Clubs and Teams are
        /// reassigned only if the earlier checks pass, so a failed check leaves the lists from the
        /// previous load in place.
        /// </summary>
        private bool ApplyTransferRule(MemoryScanner scanner)
        {
            EntityBase entity = DataSourceAddressesReader.Get(EnvironmentDataSourceReader.Get(GameEnvironment.GetInstance()));
            // ReferenceEquals tests whether these are the same instance, not whether they hold
            // equal values. Config is checked before Output, so when both match, the Config result
            // is returned.
            if (object.ReferenceEquals(LayoutPointerPathReader.Get(entity.Config), NoPointerPath.Scouting)) return ConstantTable.Lookup(57444) != 0; else if (object.ReferenceEquals(LayoutPointerPathReader.Get(entity.Output), NoPointerPath.Scouting)) return ConstantTable.Lookup(57448) != 0; else
            {
                int count = CountRecords(entity.Config, StringTable.Get(33853), EnvironmentDataSourceReader.Get(GameEnvironment.GetInstance()), ConstantTable.Lookup(57452) != 0, scanner, ConstantTable.Lookup(57456) != 0);
                // A record count below the table's threshold ends the method before Clubs is
                // touched.
                if (count < ConstantTable.Lookup(57460)) return ConstantTable.Lookup(57464) != 0; else
                {
                    Clubs = this.ReadList<FMRTE_Framework.GameObjects.Club>(LayoutPointerPathReader.Get(entity.Output), StringTable.Get(29931), ConstantTable.Lookup(57468), ConstantTable.Lookup(57472) != 0, ConstantTable.Lookup(57476) != 0);
                    // A null list gives the table's value for the null case. Otherwise a count
                    // under the threshold gives 1. Any non-zero result leads to the early return.
                    if ((byte)(Clubs == null ? ConstantTable.Lookup(57484) : Clubs.Count < ConstantTable.Lookup(57480) ? 1 : 0) != 0) return ConstantTable.Lookup(57488) != 0; else
                    {
                        Teams = this.ReadList<FMRTE_Framework.GameObjects.Team>(LayoutPointerPathReader.Get(entity.Input), StringTable.Get(33451), ConstantTable.Lookup(57492), ConstantTable.Lookup(57496) != 0, ConstantTable.Lookup(57500) != 0);
                        // Teams is read from entity.Input only once Clubs has passed its check,
                        // using the same null-or-too-small test.
                        if ((byte)(Teams == null ? ConstantTable.Lookup(57508) : Teams.Count < ConstantTable.Lookup(57504) ? 1 : 0) != 0) return ConstantTable.Lookup(57512) != 0; else return ConstantTable.Lookup(57516) != 0;
                    }
                }
            }
        }

        /// <summary>
        /// Every exception is caught, logged through log4net and turned into the table's failure
        /// value, so callers only ever receive a bool.
        /// </summary>
        private bool TryCompleteTransfer()
        {
            try
            {
                LogMessage(StringTable.Get(35326), (ActivityState)ConstantTable.Lookup(57680));
                if (PointerPathBaseReader.Get(DataSourceAddressesReader.Get(context).Target) > FlagSetReader.ReadFlagSetValue(PackedCode.Lower))
                {
                    Transfers = this.ReadList<FMRTE_Framework.GameObjects.TransferInfo>(DataSourceAddressesReader.Get(context).Target, StringTable.Get(35439), ConstantTable.Lookup(57684), ConstantTable.Lookup(57688) != 0, ConstantTable.Lookup(57692) != 0);
                }

                if (Transfers.Count > ConstantTable.Lookup(57696))
                {
                    // The predicate is created once and kept in a static field, so later calls
                    // reuse the same delegate. Find returns the first match, or null if there is
                    // none.
                    FMRTE_Framework.GameObjects.TransferInfo transfer = Transfers.Find(DelegateCache.TransferPredicate ?? (DelegateCache.TransferPredicate = new System.Predicate<FMRTE_Framework.GameObjects.TransferInfo>(DelegateCache.Shared.IsTransferWithinWindow)));
                    // The pointers are rewritten only when the transfer that was found counts as
                    // the same base object as the held value. Otherwise a log line is written and
                    // the method falls through.
                    if (BaseObjectEqualityComparer.AreDifferentBaseObjects(transfer, NoBaseObject.Value))
                    {
                        FMRTE_Framework.GameObjects.Player player = TransferInfoPlayerReader.Get(transfer);
                        FMRTE_Framework.GameObjects.Team team = TransferToTeamReader.Get(transfer);
                        // The club is taken from the transfer's team, not from the transfer
                        // itself.
                        FMRTE_Framework.GameObjects.Club club = TeamClubReader.Get(team);
                        // Each pointer is written only if its object is valid. An invalid player,
                        // team or club leaves the old value, so the three may end up pointing at
                        // different transfers. The player pointer uses PersonAddress, while the
                        // team and club use Address.
                        if (player.IsValid()) DataSourceAddressesReader.Get(context).Config.PlayerPointer = MemoryAccess.ToUInt32(FlagSetFactory.CreateFlagSetFromUInt(player.PersonAddress));
                        if (team.IsValid()) LayoutListVTableSignatureSetter.Set(DataSourceAddressesReader.Get(context).Input, MemoryAccess.ToUInt32(FlagSetFactory.CreateFlagSetFromUInt(team.Address)));
                        if (club.IsValid()) LayoutListVTableSignatureSetter.Set(DataSourceAddressesReader.Get(context).Output, MemoryAccess.ToUInt32(FlagSetFactory.CreateFlagSetFromUInt(club.Address)));
                        LogMessage(StringConcatenation.Concatenate(StringTable.Get(35482), FullNameReader.Get(player)), (ActivityState)ConstantTable.Lookup(57700));
                        return ConstantTable.Lookup(57704) != 0;
                    }
                    LogMessage(StringTable.Get(35603), (ActivityState)ConstantTable.Lookup(57708));
                }
                else LogMessage(StringTable.Get(35779), (ActivityState)ConstantTable.Lookup(57712));
                return ConstantTable.Lookup(57716) != 0;
            }
            catch (System.Exception ex)
            {
                LoggingConfigurator.Log.Error((object)ex);
                return ConstantTable.Lookup(57720) != 0;
            }
        }

        /// <summary>
        /// Replaces every shared list with a new empty one and drops any data read earlier. The
        /// three CappedList collections get their caps from the constant table, while the others
        /// have no cap.
        /// </summary>
        private void InitializeLists()
        {
            Players = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player>();
            IdLookup = new System.Collections.Generic.Dictionary<int, uint>();
            Officials = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Official>();
            Clubs = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Club>();
            Teams = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Team>();
            Stadiums = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Stadium>();
            Staff = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Staff>();
            ReserveStaff = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Staff>();
            PlayerStaffLinks = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.PlayerStaff>();
            Transfers = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.TransferInfo>();
            TransferDates = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.TransferDate>();
            Retirements = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Retire>();
            PlayerRatings = new System.Collections.Generic.List<FMRTE_Framework.Scouting.PlayerRating>();
            Trainings = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Training>();
            Agents = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Agent>();
            WageContributions = new CappedList<FMRTE_Framework.GameObjects.WageContribution>(ConstantTable.Lookup(57724));
            Affiliations = new CappedList<FMRTE_Framework.GameObjects.Affiliation>(ConstantTable.Lookup(57728));
            StadiumUpgradeSchedules = new CappedList<FMRTE_Framework.GameObjects.StadiumUpgradeSchedule>(ConstantTable.Lookup(57732));
            Leagues = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.League>();
            Nations = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Nation>();
            Continents = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Continent>();
            Cities = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.City>();
            Languages = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Language>();
            WeatherConditions = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Weather>();
            MediaSources = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.MediaSource>();
            Injuries = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Injury>();
            Agreements = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Agreement>();
            LocalRegions = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.LocalRegion>();
            Awards = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.Award>();
            Currencies = new System.Collections.Generic.List<FMRTE_Framework.GameObjects.GameCurrency>();
        }
    }
}
