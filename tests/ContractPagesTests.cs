using App2;
using FMRTE.Stubs;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework.Helpers;
using FMRTE_Framework.Scouting;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class ContractPagesTests
	{
		private const uint TomasAt = 0x00410200;

		// The contract form's and contract page's "new clause": the next ready record is taken
		// into use, edited by the clause editor's fields, and the button's limit is reached.
		[Fact]
		public void ANewClauseIsTakenFromTheContractEditedAndReadBack()
		{
			GameImage.Load();
			Contract contract = ContractOfStaffOrPlayer.Invoke(new Player(TomasAt));
			Assert.Equal(ClausuleType.Money, new Clausule(contract.Clauses[0].Address).Type);

			Clausule clause = contract.GetNextClausule();
			Assert.Equal(0x0041A080u, clause.Address);
			clause.Type = ClausuleType.Percentage;
			clause.Value = 15;
			Assert.False(ContractClauseCountReader.Invoke(contract) < ClauseLimit.Invoke(contract));

			contract = new Player(TomasAt).Contract;
			Assert.Equal(2, contract.Clauses.Length);
			Assert.Equal(15, contract.Clauses[1].Value);
			Assert.Equal(ClausuleType.Percentage, new Clausule(contract.Clauses[1].Address).Type);
			// A slot the game keeps no record in gives none, takes nothing into use, and no editor
			// is added for it.
			Assert.Null(contract.createNewClausule());
			Assert.Equal(2, ContractClauseCountReader.Invoke(contract));
		}

		// The player file's lists are the player's own: refilled as the file is read, they are
		// what the game holds afterwards, as far as the game's array has room.
		[Fact]
		public void APlayersListRefilledIsWhatTheGameHolds()
		{
			GameImage.Load();
			GameValueList achievements = new Player(TomasAt).Achievements;
			Assert.Equal(new[] { 3, 11 }, achievements);
			achievements.Clear();
			achievements.Add(7);
			Assert.Equal(new[] { 7 }, new Player(TomasAt).Achievements);
			achievements.Add(8);
			achievements.Add(9);
			Assert.Equal(new[] { 7, 8 }, achievements);
			Assert.Equal(new[] { 7, 8 }, new Player(TomasAt).Achievements);
			Assert.Equal(0, FMRTE_Framework.FMRTE.GetGame().ReadInt(0x0041A108));
		}
	}
}
