/*
 * Checks that a ResourceRewriter builds its default address layout from the current module's
 * identifier, and that neither the environment nor the rewriter picks it as the data source.
 */
using App2;
using FMRTE.Stubs;
using Xunit;

namespace FMRTE.Tests
{
	[Collection("GameImage")]
	public class TablesTests
	{
		[Fact]
		public void TheVersionedSourceLaysOutItsDefaultsFromTheModuleAndIsChosenOnlyWhereItApplies()
		{
			GameImage.Load();
			ModuleInfo module = MemoryAccess.CurrentModule;
			GameEnvironment environment = new GameEnvironment();
			// TryApply answers from the hidden tables (0): the source does not apply, none is chosen.
			environment.ChooseDataSource(module, SwitchState.On);
			Assert.Null(environment.DataSource);

			// A new rewriter fills MemoryAddresses from the current module: the vtable signature
			// and pivot base both equal module.Identifier, with two points and three keyframes.
			ResourceRewriter source = new ResourceRewriter();
			EntityBase defaults = source.MemoryAddresses;
			Assert.Equal(module.Identifier, defaults.Input.ObjectVTableSignrature);
			Assert.Equal((uint)module.Identifier, defaults.Pivot.BaseAddress);
			Assert.Equal(2, defaults.Points.Count);
			Assert.Equal(3, defaults.Keyframes.Count);
			// Consistent with DataSource staying null above, TryApply refuses for this module.
			Assert.False(source.TryApply(module, SwitchState.On));
		}
	}
}
