/*
 * The mini editor's layouts. Each object type (player, club, coach) has a grid of attribute items;
 * an item sits at a row and column and shows one attribute of the current object, named by the
 * layout. A layout is the list of item positions, kept in one XML file per object type under the
 * application's folder: MainWindow5.SavePositions writes it, LayoutStore reads it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Serialization;
using App2;

namespace Mini_FMRTE
{
	/// <summary>
	/// The kinds of object the mini editor lays out grids for.
	/// </summary>
	internal enum AttributeObjectType
	{
		Player = 0,
		Club = 1,
		Coach = 2
	}

	/// <summary>
	/// One saved attribute item: its grid cell and the attribute it shows. Public, because
	/// XmlSerializer writes and reads only public types.
	/// </summary>
	public sealed class ItemPosition
	{
		public int Row;

		public int Column;

		public string Attribute;
	}

	/// <summary>
	/// Reads the layout files that MainWindow5.SavePositions writes, from the same path.
	/// </summary>
	internal static class LayoutStore
	{
		/// <summary>
		/// The path SavePositions writes fileName to.
		/// </summary>
		internal static string PathOf(string fileName)
		{
			return StringConcatenation.Concatenate(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(4989)) + StringTable.Get(5010) + fileName;
		}

		/// <summary>
		/// The positions saved under fileName; none while it has never been saved.
		/// </summary>
		internal static List<ItemPosition> Load(string fileName)
		{
			var path = PathOf(fileName);
			if (!File.Exists(path))
			{
				return new List<ItemPosition>();
			}
			using (var reader = new StreamReader(path))
			{
				return (List<ItemPosition>)new XmlSerializer(typeof(List<ItemPosition>)).Deserialize(reader);
			}
		}
	}

	/// <summary>
	/// One cell of a layout grid: a text box bound to the named attribute of the object it is shown
	/// for, so an edit writes the attribute back. In edit mode the box holds the attribute's name
	/// instead, for the user to choose it.
	/// </summary>
	internal sealed class userAttributeItem : UserControl
	{
		private readonly TextBox valueBox = new TextBox();

		internal userAttributeItem(AttributeObjectType objectType)
		{
			ObjectType = objectType;
			Content = valueBox;
		}

		internal AttributeObjectType ObjectType { get; }

		internal string Attribute { get; set; }

		/// <summary>
		/// Leaving edit mode keeps the attribute name the user typed into the box.
		/// </summary>
		internal bool EditMode
		{
			get { return editMode; }
			set
			{
				if (editMode && !value)
				{
					Attribute = valueBox.Text;
				}
				editMode = value;
			}
		}

		private bool editMode;

		/// <summary>
		/// Shows the item for source: its attribute's value, or in edit mode the attribute's name.
		/// </summary>
		internal void Show(object source)
		{
			BindingOperations.ClearBinding(valueBox, TextBox.TextProperty);
			if (EditMode)
			{
				valueBox.Text = Attribute;
				return;
			}
			valueBox.DataContext = source;
			valueBox.SetBinding(TextBox.TextProperty, new Binding(Attribute));
		}

		/// <summary>
		/// The position this item is saved under.
		/// </summary>
		internal ItemPosition ToPosition()
		{
			if (EditMode)
			{
				Attribute = valueBox.Text;
			}
			return new ItemPosition { Row = Grid.GetRow(this), Column = Grid.GetColumn(this), Attribute = Attribute };
		}
	}
}
