using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Mini_FMRTE;
using Xunit;

namespace FMRTE.Tests
{
	public class MiniEditorTests
	{
		[Fact]
		public void LayoutSavedPerTypeIsReadBackFromItsOwnFile()
		{
			// Written as MainWindow5.SavePositions writes a layout (its body names MessageBox).
			string players = LayoutStore.PathOf("players.xml");
			string clubs = LayoutStore.PathOf("clubs.xml");
			File.Delete(clubs);
			var saved = new List<ItemPosition> { new ItemPosition { Row = 2, Column = 1, Attribute = "CurrentAbility" } };
			using (var writer = new StreamWriter(players))
				new XmlSerializer(typeof(List<ItemPosition>)).Serialize(writer, saved);
			try
			{
				ItemPosition back = Assert.Single(LayoutStore.Load("players.xml"));
				Assert.Equal((2, 1, "CurrentAbility"), (back.Row, back.Column, back.Attribute));
				Assert.Empty(LayoutStore.Load("clubs.xml"));
			}
			finally
			{
				File.Delete(players);
			}
		}
	}
}
