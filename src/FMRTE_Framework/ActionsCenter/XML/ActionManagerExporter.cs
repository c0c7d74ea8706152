/*
 * Maps one command's category, registration flag and ActionList to XML through XmlSerializer, with
 * ActionManager as the root element and the Command, Category, Registered and Actions elements as
 * children.
 */
using System;
using System.Xml.Serialization;

namespace FMRTE_Framework.ActionsCenter.XML
{
	[XmlRoot("ActionManager")]
	public class ActionManagerExporter
	{
		#region Fields

		private bool _registered;
		private string _command;
		private string _category;
		private ActionList _actions;

		#endregion

		#region Constructor

		public ActionManagerExporter(string cmd, string cat, bool isreg, ActionList acts)
		{
			this._registered = isreg;
			this._command = cmd;
			this._category = cat;
			this._actions = acts;
		}

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor; it leaves command and
		/// category null but starts Actions as an empty ActionList.
		/// </summary>
		public ActionManagerExporter()
		{
			this._actions = new ActionList();
		}

		#endregion

		#region Public Properties

		[XmlElement("Command")]
		public string Command
		{
			get
			{
				return this._command;
			}
			set
			{
				this._command = value;
			}
		}

		[XmlElement("Category")]
		public string Category
		{
			get
			{
				// Category is always read back in upper case under the current culture; with no
				// category set, it reads back as null.
				return this._category == null ? null : this._category.ToUpper();
			}
			set
			{
				this._category = value;
			}
		}

		[XmlElement("Registered")]
		public bool Registered
		{
			get
			{
				return this._registered;
			}
			set
			{
				this._registered = value;
			}
		}

		[XmlElement("Actions")]
		public ActionList Actions
		{
			get
			{
				return this._actions;
			}
			set
			{
				this._actions = value;
			}
		}

		#endregion

		public override string ToString()
		{
			return this._command;
		}
	}
}
