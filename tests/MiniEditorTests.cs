using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App2;
using Mini_FMRTE;
using Xunit;

namespace FMRTE.Tests
{
	public class MiniEditorTests
	{
		[Fact]
		public void LayoutSavedPerTypeIsReadBackFromItsOwnFile()
		{
			// Written as MainWindow5.SavePositions writes a layout (its body names MessageBox), under
			// the window's own file names (constants, so the WPF class itself is never loaded).
			string players = LayoutStore.PathOf(MainWindow5.Players_FILENAME);
			string clubs = LayoutStore.PathOf(MainWindow5.Clubs_FILENAME);
			File.Delete(clubs);
			var saved = new List<ItemPosition> { new ItemPosition { Row = 2, Column = 1, Attribute = "CurrentAbility" } };
			using (var writer = new StreamWriter(players))
				new XmlSerializer(typeof(List<ItemPosition>)).Serialize(writer, saved);
			try
			{
				ItemPosition back = Assert.Single(LayoutStore.Load(MainWindow5.Players_FILENAME));
				Assert.Equal((2, 1, "CurrentAbility"), (back.Row, back.Column, back.Attribute));
				Assert.Empty(LayoutStore.Load(MainWindow5.Clubs_FILENAME));
			}
			finally
			{
				File.Delete(players);
			}
		}
	}
}
