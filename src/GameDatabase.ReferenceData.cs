/*
 * Picks one known record of each game-object kind from the loaded collections and finds a second
 * record related to it through a predicate held on a shared EntityReferences instance. It then
 * hands both addresses to the memory scanner's TraceValueChain, with a label from StringTable and
 * a value built from the reference record. Each kind has its own region in a fixed order, and a
 * kind is skipped when its reference check fails. Most kinds pick the reference with a type-match
 * predicate from DelegateCache.Shared. Continent, weather, media source, award and local region
 * take the lowest id instead, and agreement takes the first entry.
 */
using System.Linq;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class GameDatabase : IProgressReporter
    {
        /// <summary>
        /// Each region assigns its reference field on the shared references object before passing
        /// one of that object's instance methods to Find as the neighbour predicate.
        /// </summary>
        private void LoadReferenceData()
        {
            // One EntityReferences instance carries every chosen reference record, and its
            // instance methods serve as the neighbour and match predicates below.
            GameDatabase.EntityReferences references = new GameDatabase.EntityReferences();
            // Runs before the scanner is obtained, with a flag made by comparing a constant
            // against zero.
            DebugModeSetter.Invoke(AppPaths.Configuration, IntConstants.Get(59108) != 0);
            // This single scanner instance performs every TraceValueChain call in the method, and
            // its flag is derived the same way as the one above.
            FmMemoryScanner info = FmMemoryScanner.GetInstance(IntConstants.Get(59112) != 0);
            #region Club Membership
            // A fresh ClubMembership goes through three helpers, each with its own constant;
            // unlike the later regions it has no reference lookup and no trace.
            ClubMembership membership = new ClubMembership();
            MembershipValueSetter.Invoke(membership, IntConstants.Get(59116));
            MembershipClubIdSetter.Invoke(membership, IntConstants.Get(59120));
            EntityBinderThree.Invoke(membership, IntConstants.Get(59124));
            #endregion

            #region Player
            // The reference player is the first player that satisfies the shared type-match
            // predicate.
            references.ReferencePlayer = Players.Find(DelegateCache.Shared.IsPlayerTypeMatch);
            // Tracing happens only when this comparison against NoBaseObject.Value passes;
            // otherwise the player kind is skipped and loading moves on to teams.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferencePlayer, NoBaseObject.Value))
            {
                // The second player is found with a predicate on the references object, which
                // already holds the reference player assigned just above.
                Player nextPlayer = Players.Find(references.IsSameAsReferencePlayer);
                // Player is the only kind traced between BaseAddress values; every other kind
                // passes Address, and the second argument is always built from the reference
                // record alone.
                info.TraceValueChain(StringTable.Get(33853), PersonIdReader.Invoke(references.ReferencePlayer), references.ReferencePlayer.BaseAddress, nextPlayer.BaseAddress);
            }
            #endregion
            #region Team
            // Team, club, nation and stadium follow the same shape: a type-match reference, a
            // next-to-reference neighbour, and a trace from the reference address to the neighbour
            // address.
            references.ReferenceTeam = Teams.Find(DelegateCache.Shared.IsTeamTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceTeam, NoBaseObject.Value))
            {
                Team nextTeam = Teams.Find(references.IsTeamNextToReference);
                info.TraceValueChain(StringTable.Get(33451), TeamIdReader.Invoke(references.ReferenceTeam), references.ReferenceTeam.Address, nextTeam.Address);
            }
            #endregion
            #region Club
            references.ReferenceClub = Clubs.Find(DelegateCache.Shared.IsClubTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceClub, NoBaseObject.Value))
            {
                Club nextClub = Clubs.Find(references.IsClubNextToReference);
                info.TraceValueChain(StringTable.Get(29931), BaseObjectIdReader.Invoke(references.ReferenceClub), references.ReferenceClub.Address, nextClub.Address);
            }
            #endregion
            #region Nation
            references.ReferenceNation = Nations.Find(DelegateCache.Shared.IsNationTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceNation, NoBaseObject.Value))
            {
                Nation nextNation = Nations.Find(references.IsNationNextToReference);
                // Nation builds its traced value with BaseObjectIdReader, the same helper used for
                // clubs.
                info.TraceValueChain(StringTable.Get(30199), BaseObjectIdReader.Invoke(references.ReferenceNation), references.ReferenceNation.Address, nextNation.Address);
            }
            #endregion
            #region Continent
            // Ordering by id and taking FirstOrDefault selects the lowest-id continent; for ids 4,
            // 2 and 7 the reference is the one with id 2, and an empty collection yields null.
            references.ReferenceContinent = Continents.OrderBy<Continent, int>(DelegateCache.Shared.GetContinentId).FirstOrDefault();
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceContinent, NoBaseObject.Value))
            {
                // Unlike the earlier kinds, the continent neighbour is searched in two directions
                // and checked before it is used.
                Continent neighbourContinent = Continents.Find(references.IsContinentNextToReference);
                // When the next-to-reference search finds nothing (IsSameObject with
                // NoBaseObject.Value), the previous-to-reference predicate is tried instead.
                if (BaseObjectComparer.IsSameObject(neighbourContinent, NoBaseObject.Value)) neighbourContinent = Continents.Find(references.IsContinentPreviousToReference);
                // The trace runs only when the chosen neighbour passes the same check used for the
                // reference; if neither search succeeds, continents are skipped.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(neighbourContinent, NoBaseObject.Value)) info.TraceValueChain(StringTable.Get(29957), ContinentIdReader.Invoke(references.ReferenceContinent), references.ReferenceContinent.Address, neighbourContinent.Address);
            }
            #endregion
            #region Stadium
            references.ReferenceStadium = Stadiums.Find(DelegateCache.Shared.IsStadiumTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceStadium, NoBaseObject.Value))
            {
                Stadium nextStadium = Stadiums.Find(references.IsStadiumNextToReference);
                info.TraceValueChain(StringTable.Get(30161), StadiumKeyBuilder.Invoke(references.ReferenceStadium), references.ReferenceStadium.Address, nextStadium.Address);
            }
            #endregion
            #region Weather
            // Weather repeats the continent pattern: lowest id as the reference, a
            // next-then-previous neighbour search, and a guarded trace.
            references.ReferenceWeather = WeatherConditions.OrderBy<Weather, int>(DelegateCache.Shared.GetWeatherId).FirstOrDefault();
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceWeather, NoBaseObject.Value))
            {
                Weather neighbourWeather = WeatherConditions.Find(references.IsWeatherNextToReference);
                if (BaseObjectComparer.IsSameObject(neighbourWeather, NoBaseObject.Value)) neighbourWeather = WeatherConditions.Find(references.IsWeatherPreviousToReference);
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(neighbourWeather, NoBaseObject.Value)) info.TraceValueChain(StringTable.Get(30359), WeatherIdReader.Invoke(references.ReferenceWeather), references.ReferenceWeather.Address, neighbourWeather.Address);
            }
            #endregion
            #region MediaSource
            // Media source, award and local region also take the lowest-id record, but each uses
            // one match predicate with no previous-record fallback.
            references.Media = MediaSources.OrderBy<MediaSource, int>(DelegateCache.Shared.GetMediaSourceId).FirstOrDefault();
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.Media, NoBaseObject.Value))
            {
                MediaSource matchingMedia = MediaSources.Find(references.MatchesMedia);
                info.TraceValueChain(StringTable.Get(37557), MediaSourceIdReader.Invoke(references.Media), references.Media.Address, matchingMedia.Address);
            }
            #endregion
            #region Injury
            // Injury, currency, language and city return to a type-match reference paired through
            // one match predicate each.
            references.ReferenceInjury = Injuries.Find(DelegateCache.Shared.IsInjuryTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceInjury, NoBaseObject.Value))
            {
                Injury matchingInjury = Injuries.Find(references.MatchesWound);
                info.TraceValueChain(StringTable.Get(30245), InjuryIdReader.Invoke(references.ReferenceInjury), references.ReferenceInjury.Address, matchingInjury.Address);
            }
            #endregion
            #region Award
            references.Prize = Awards.OrderBy<Award, int>(DelegateCache.Shared.GetAwardId).FirstOrDefault();
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.Prize, NoBaseObject.Value))
            {
                Award matchingAward = Awards.Find(references.MatchesPrize);
                info.TraceValueChain(StringTable.Get(30319), AwardIdReader.Invoke(references.Prize), references.Prize.Address, matchingAward.Address);
            }
            #endregion
            #region LocalRegion
            references.Area = LocalRegions.OrderBy<LocalRegion, int>(DelegateCache.Shared.GetLocalRegionId).FirstOrDefault();
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.Area, NoBaseObject.Value))
            {
                LocalRegion matchingRegion = LocalRegions.Find(references.MatchesArea);
                info.TraceValueChain(StringTable.Get(37582), LocalRegionIdReader.Invoke(references.Area), references.Area.Address, matchingRegion.Address);
            }
            #endregion
            #region GameCurrency
            references.Money = Currencies.Find(DelegateCache.Shared.IsCurrencyTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.Money, NoBaseObject.Value))
            {
                GameCurrency matchingCurrency = Currencies.Find(references.MatchesMoney);
                info.TraceValueChain(StringTable.Get(36987), CurrencyIdReader.Invoke(references.Money), references.Money.Address, matchingCurrency.Address);
            }
            #endregion
            #region Language
            references.ReferenceLanguage = Languages.Find(DelegateCache.Shared.IsLanguageTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceLanguage, NoBaseObject.Value))
            {
                Language matchingLanguage = Languages.Find(references.MatchesTongue);
                info.TraceValueChain(StringTable.Get(30262), LanguageIdReader.Invoke(references.ReferenceLanguage), references.ReferenceLanguage.Address, matchingLanguage.Address);
            }
            #endregion
            #region City
            references.ReferenceCity = Cities.Find(DelegateCache.Shared.IsCityTypeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.ReferenceCity, NoBaseObject.Value))
            {
                City matchingCity = Cities.Find(references.MatchesTown);
                info.TraceValueChain(StringTable.Get(30306), SingletonThirtyFive.Invoke(references.ReferenceCity), references.ReferenceCity.Address, matchingCity.Address);
            }
            #endregion
            #region Agreement
            // Agreements are neither ordered nor filtered, so the reference is whichever agreement
            // the collection enumerates first.
            references.Contract = Agreements.FirstOrDefault();
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.Contract, NoBaseObject.Value))
            {
                Agreement matchingAgreement = Agreements.Find(references.MatchesContract);
                info.TraceValueChain(StringTable.Get(30178), AgreementIdReader.Invoke(references.Contract), references.Contract.Address, matchingAgreement.Address);
            }
            #endregion
            #region League
            // League is chosen by a code-match predicate rather than a type match, and it is the
            // last kind traced before the method returns.
            references.Association = Leagues.Find(DelegateCache.Shared.IsLeagueCodeMatch);
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(references.Association, NoBaseObject.Value))
            {
                League matchingLeague = Leagues.Find(references.MatchesAssociation);
                info.TraceValueChain(StringTable.Get(30281), LeagueIdReader.Invoke(references.Association), references.Association.Address, matchingLeague.Address);
            }
            #endregion
        }
    }
}
