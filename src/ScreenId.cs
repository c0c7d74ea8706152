/*
 * Numeric ids for the editor's screens and windows; a screen is identified by its member's value,
 * not by where the member is declared.
 */
namespace App2
{
	internal enum ScreenId
	{
		/// <summary>
		/// Numbering starts at 1, so default(ScreenId), which is 0, matches no member.
		/// </summary>
		award_information = 1,
		city_information,
		club_affiliations,
		club_finances,
		club_information,
		club_kitsAndColours,
		club_MatchPreparation,
		club_playersClauses,
		club_PossibleSignings,
		/// <summary>
		/// The explicit 11 leaves 10 unused; later members count up from it, so relations_screen is
		/// 15 and person_retire is 29.
		/// </summary>
		club_TacticalAttributes = 11,
		club_TaticsRating,
		stadium_information,
		supporterProfile,
		relations_screen,
		league_information,
		localRegion_information,
		media_source_information,
		nation_information,
		nation_TaxRules,
		nation_TransferPreferences,
		notifications,
		subscribed_events,
		agent_Information,
		official_information,
		clone_center,
		future_transfer,
		languages_spoken,
		person_retire,
		/// <summary>
		/// Declared out of order, yet 39 is exactly the slot between player_swap (38) and
		/// transfer_proposals (40).
		/// </summary>
		playerStaff_StaffAttributes = 39,
		player_contract = 30,
		player_information,
		player_injury_info,
		/// <summary>
		/// Set to 34, which leaves 33 unused; player_positions is then also pinned at 35.
		/// </summary>
		player_nat_team_swap = 34,
		player_positions = 35,
		player_preferedMoves,
		player_progress,
		player_swap,
		transfer_proposals = 40,
		knowledge_screen,
		staff_contract,
		staff_information,
		staff_rating,
		staff_swap,
		staff_Tactics_Tendencies,
		scout_generalPositions,
		scout_positionalRating,
		rating_settings,
		wnd_FreezerSettings,
		wndClubSettings,
		wndFilterOptions,
		wndSettings,
		wonderKidAttributesSettings,
		wonderKidProbabilitiesSettings,
		club_playersList,
		team_StaffList,
		transfer_centre,
		weather_info,
		wnd_currencyManager,
		wnd_massChanges,
		wndActionsManager,
		wndFreezer,
		wnd_search,
		future_transfer_list,
		currentScreen,
		retire_list,
	}
}
