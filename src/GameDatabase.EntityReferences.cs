/*
 * Nested reference helpers that test whether a game item corresponds to a stored reference item.
 * Each Matches method reads the candidate's id and the stored reference's id through a per-type
 * accessor. It then compares the candidate's id with the reference id shifted by a value from
 * ConstantTable. The methods share no state beyond the reference properties and need no call
 * order.
 */
namespace App2 {
	internal sealed partial class GameDatabase : IProgressReporter {
		private sealed partial class EntityReferences {
			/// <summary>
			/// True only when the item's id equals Media's id plus the looked-up offset; if the
			/// lookup yields k and Media's id is r, only an item with id r + k matches.
			/// </summary>
			internal bool MatchesMedia(FMRTE_Framework.GameObjects.MediaSource item) => MediaSourceIdReader.GetId(item) == MediaSourceIdReader.GetId(Media) + ConstantTable.Lookup(117707);
			/// <summary>
			/// Same comparison for injuries, with both ids read through InjuryIdReader.
			/// </summary>
			internal bool MatchesWound(FMRTE_Framework.GameObjects.Injury item) => InjuryIdReader.GetId(item) == InjuryIdReader.GetId(ReferenceInjury) + ConstantTable.Lookup(117711);
			internal bool MatchesPrize(FMRTE_Framework.GameObjects.Award item) => AwardIdReader.GetId(item) == AwardIdReader.GetId(Prize) + ConstantTable.Lookup(117715);
			internal bool MatchesArea(FMRTE_Framework.GameObjects.LocalRegion item) => LocalRegionIdReader.GetId(item) == LocalRegionIdReader.GetId(Area) + ConstantTable.Lookup(117719);
			/// <summary>
			/// Each method passes its own lookup key, so every item type gets its own offset.
			/// </summary>
			internal bool MatchesMoney(FMRTE_Framework.GameObjects.GameCurrency item) => CurrencyIdReader.GetId(item) == CurrencyIdReader.GetId(Money) + ConstantTable.Lookup(117723);
			internal bool MatchesTongue(FMRTE_Framework.GameObjects.Language item) => LanguageIdReader.GetId(item) == LanguageIdReader.GetId(ReferenceLanguage) + ConstantTable.Lookup(117727);
			internal bool MatchesTown(FMRTE_Framework.GameObjects.City item) => SingletonThirtyFive.GetId(item) == SingletonThirtyFive.GetId(ReferenceCity) + ConstantTable.Lookup(117731);
			internal bool MatchesContract(FMRTE_Framework.GameObjects.Agreement item) => AgreementIdReader.GetId(item) == AgreementIdReader.GetId(Contract) + ConstantTable.Lookup(117735);
			/// <summary>
			/// If the reference property is null, the result depends on what the accessor does with
			/// null.
			/// </summary>
			internal bool MatchesAssociation(FMRTE_Framework.GameObjects.League item) => LeagueIdReader.GetId(item) == LeagueIdReader.GetId(Association) + ConstantTable.Lookup(117739);
		}
	}
}
