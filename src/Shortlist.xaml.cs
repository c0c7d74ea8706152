/*
 * Shows a player shortlist in a list view and stores shortlists in a binary file format that it
 * both writes and parses. Loading goes from LoadPlayers or ReadShortlistStorage to
 * ReadShortlistFromAStream, which turns stored IDs back into Player objects from
 * GameDatabase.Players. The Add and Save methods rewrite a whole file from a list, and
 * ReadShortlistName and ReadPlayerCount read single fields straight from a file. The context menu
 * built by BuildContextMenu hands the current selection to ListViewHelpers. The control also
 * serves as an IProgressReporter for ExportWindow, with its property setters raising the progress
 * events that window listens to.
 */
using System.Collections.Generic;
using System.Linq;

namespace App2
{
	internal sealed partial class PlayerShortlistControl : System.Windows.Controls.UserControl, IProgressReporter
	{
		/// <summary>
		/// Only the length of this array, four bytes, matters when reading: that many bytes are
		/// read and discarded at the start of the file. The writers put the array itself first.
		/// </summary>
		private static readonly byte[] ShortlistFileHeader = new byte[] { 0x00, 0x00, 0x00, 0x00 };

		/// <summary>
		/// The list the control currently works on. It is replaced by each load and set to null by
		/// ResetPlayerList or by a failed load.
		/// </summary>
		private System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player> _shortlist;

		private string _filename;

		private int _total;

		private int _current;

		private string _currentText;

		private bool _indeterminate;

		private string _title;

		/// <summary>
		/// Cleared by Reset. No other code here reads or sets it.
		/// </summary>
		private bool _itemPressed;

		private string _innerHtmlText;

		/// <summary>
		/// Together with _lastHeaderClicked, this keeps the last sort between header clicks so that
		/// ListViewHelpers can see which column was used before and in which direction.
		/// </summary>
		private System.ComponentModel.ListSortDirection _lastDirection;

		private System.Windows.Controls.GridViewColumnHeader _lastHeaderClicked;

		/// <summary>
		/// Raised by lblText2_Click and lblClub_Click with a key pair taken from the clicked
		/// KeyCaptureDialog. ResetPlayerList removes all subscribers.
		/// </summary>
		public event ItemPressedHandler EventOnItemPressed;

		public delegate void ItemPressedHandler(System.Collections.Generic.KeyValuePair<uint, char> item);

		public delegate void ActionHandler();

		/// <summary>
		/// Runs on the BackgroundWorker started by Cancel. It reloads _shortlist only when
		/// _filename matches the source chosen in SelectSource, and otherwise does nothing.
		/// </summary>
		private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			if (_filename.Equals(_innerHtmlText))
			{
				_shortlist = LoadPlayers(_innerHtmlText);
			}
		}

		public string Title
		{
			get
			{
				return _title;
			}

			private set
			{
				_title = value;
			}
		}

		public int Total
		{
			get
			{
				return _total;
			}

			// Each setter below raises a progress event, so that a listening window redraws
			// whenever the value is assigned through the property. Assigning the backing field
			// directly, as SelectSource does, raises nothing.
			private set
			{
				_total = value;
				RaiseProgressChanged(System.EventArgs.Empty);
			}
		}

		public bool Indeterminate
		{
			get
			{
				return _indeterminate;
			}

			private set
			{
				_indeterminate = value;
				RaiseProgressIndeterminateChanged(System.EventArgs.Empty);
			}
		}

		public string CurrentText
		{
			get
			{
				return _currentText;
			}

			private set
			{
				_currentText = value;
				RaiseProgressTotalChanged(System.EventArgs.Empty);
			}
		}

		public int Current
		{
			get
			{
				return _current;
			}

			private set
			{
				_current = value;
				RaiseProgressTotalChanged(System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Starts a new BackgroundWorker on every call. The load in worker_DoWork runs off the UI
		/// thread, and worker_RunWorkerCompleted is called when it finishes.
		/// </summary>
		public void Cancel()
		{
			System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
			worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
			worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

			worker.RunWorkerAsync();
		}

		public void Reset()
		{
			_itemPressed = false;
		}

		public event System.EventHandler ProgressChanged;

		public event System.EventHandler ProgressTotalChanged;

		public event System.EventHandler ProgressIndeterminateChanged;

		public event System.EventHandler Complete;

		/// <summary>
		/// Stores the source path and writes the title and status text into the fields before
		/// ExportWindow is built with this control as its reporter. ShowDialog is modal, so this
		/// method does not return until the window is closed.
		/// </summary>
		public void SelectSource(string innerHtmlText)
		{
			_innerHtmlText = innerHtmlText;
			_filename = innerHtmlText;
			_title = StringTable.Get(36599) + innerHtmlText;
			_currentText = StringTable.Get(159037);
			ExportWindow w = new ExportWindow(this);
			w.ShowDialog();
		}

		private void MenuLoadShortlist_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The clicked menu item carries the file path in its Tag.
			_shortlist = LoadPlayers((string)((System.Windows.Controls.MenuItem)e.Source).Tag);
			RefreshList();
		}

		/// <summary>
		/// ItemsSource is set to null before Items.Clear because WPF throws when Items is changed
		/// while an ItemsSource is bound.
		/// </summary>
		public void ResetPlayerList()
		{
			EventOnItemPressed = null;
			_shortlist = null;
			playersListView.ItemsSource = null;
			playersListView.Items.Clear();
		}

		private void button1_Click(object sender, System.Windows.RoutedEventArgs e)
		{
		}

		private void listPlayers_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
		{
		}

		/// <summary>
		/// Rebuilds the context menu from scratch on each call. It has fixed entries for copy name,
		/// copy ID, history point, add to new shortlist and add to existing shortlist. After these
		/// comes a submenu for each recently parsed page that has a readable name, and then a
		/// submenu of defined actions grouped by category. The style is looked up with
		/// FindResource, which throws if no resource with that key exists.
		/// </summary>
		private void BuildContextMenu()
		{
			playersListView.ContextMenu = null;
			playersListView.ContextMenu = new System.Windows.Controls.ContextMenu();
			playersListView.ContextMenu.Style = (System.Windows.Style)this.FindResource((object)StringTable.Get(58857));
			System.Windows.Controls.MenuItem menuCopyName = new System.Windows.Controls.MenuItem();
			menuCopyName.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(MenuCopyName_Click));
			menuCopyName.Header = TextFormatter.Normalize(StringTable.Get(58890));
			playersListView.ContextMenu.Items.Add(menuCopyName);
			playersListView.ContextMenu.Items.Add(new System.Windows.Controls.Separator());
			menuCopyName = new System.Windows.Controls.MenuItem();
			menuCopyName.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(MenuCopyID_Click));
			menuCopyName.Header = TextFormatter.Normalize(StringTable.Get(58969), StringTable.Get(59052));
			playersListView.ContextMenu.Items.Add(menuCopyName);
			playersListView.ContextMenu.Items.Add(new System.Windows.Controls.Separator());
			menuCopyName = new System.Windows.Controls.MenuItem();
			menuCopyName.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(MenuNewHistoryPoint_Click));
			menuCopyName.Header = TextFormatter.Normalize(StringTable.Get(59107));
			playersListView.ContextMenu.Items.Add(menuCopyName);
			playersListView.ContextMenu.Items.Add(new System.Windows.Controls.Separator());
			menuCopyName = new System.Windows.Controls.MenuItem();
			menuCopyName.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(MenuAddToNewShortlist_Click));
			menuCopyName.Header = TextFormatter.Normalize(StringTable.Get(59202));
			playersListView.ContextMenu.Items.Add(menuCopyName);
			menuCopyName = new System.Windows.Controls.MenuItem();
			menuCopyName.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(MenuAddToExistingShortlist_Click));
			menuCopyName.Header = TextFormatter.Normalize(StringTable.Get(59277));
			playersListView.ContextMenu.Items.Add(menuCopyName);
			// The pages submenu is added whenever the list is non-empty, even when every
			// ReadShortlistName call returns an empty string and the submenu ends up with no
			// items.
			if (AppPaths.Configuration.LastParsedPages != null && AppPaths.Configuration.LastParsedPages.Count > 0)
			{
				menuCopyName = new System.Windows.Controls.MenuItem();
				menuCopyName.Header = TextFormatter.Normalize(StringTable.Get(59362));
				playersListView.ContextMenu.Items.Add(new System.Windows.Controls.Separator());
				foreach (string pagename in AppPaths.Configuration.LastParsedPages) {
					string shortlistName = ReadShortlistName(pagename);
					// ReadShortlistName returns an empty string for a missing or unreadable file,
					// so such pages are left out.
					if (shortlistName != "") {
						System.Windows.Controls.MenuItem pageItem = new System.Windows.Controls.MenuItem();
						pageItem.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(MenuPlayerAddToShortList));
						pageItem.Header = string.Concat(TextFormatter.Normalize(StringTable.Get(59445)), StringTable.Get(16705), shortlistName);
						// The page path goes in the Tag so that
						// ListViewHelpers.AddSelectionToShortlist can find the target file from
						// the routed event.
						pageItem.Tag = pagename;
						menuCopyName.Items.Add(pageItem);
					}
				}
				playersListView.ContextMenu.Items.Add(menuCopyName);
			}
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> commands = FMRTE_Framework.ActionsCenter.ActionManager.GetDefinedActions(FMRTE_Framework.ActionsCenter.DestinationType.FMRedit);
			if (commands.Count > 0) {
				var commandsItem = new System.Windows.Controls.MenuItem();
				commandsItem.Header = TextFormatter.Normalize(StringTable.Get(59514));
				foreach (string cat in commands.Keys) {
					List<string> names = null;
					if (commands.TryGetValue(cat, out names)) {
						var catItem = new System.Windows.Controls.MenuItem();
						catItem.Header = cat;
						foreach (var name in names) {
							var nameItem = new System.Windows.Controls.MenuItem();
							nameItem.Header = TextFormatter.Normalize(StringTable.Get(59617)) + name;
							// The action name goes in the Tag, and ApplyCommandToSelection reads
							// it from the clicked item.
							nameItem.Tag = name;
							nameItem.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(MenuPlayerApplyCommand));
							catItem.Items.Add(nameItem);
						}
						commandsItem.Items.Add(catItem);
					}
				}
				playersListView.ContextMenu.Items.Add(new System.Windows.Controls.Separator());
				playersListView.ContextMenu.Items.Add(commandsItem);
			}
		}

		private void MenuPlayerApplyCommand(object sender, System.Windows.RoutedEventArgs e)
		{
			ListViewHelpers.ApplyCommandToSelection(playersListView, e);
		}

		private void MenuPlayerAddToShortList(object sender, System.Windows.RoutedEventArgs e)
		{
			ListViewHelpers.AddSelectionToShortlist(playersListView, e);
		}

		private void MenuAddToExistingShortlist_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			ListViewHelpers.AddSelectionToExistingShortlist(playersListView);
		}

		private void MenuAddToNewShortlist_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			ListViewHelpers.AddSelectionToNewShortlist(playersListView);
		}

		/// <summary>
		/// Works on the most recently parsed page, so LastParsedPages must not be empty, or Last()
		/// throws. The file is rewritten once for every selected player, and each time it is
		/// written with its existing name and the list as it stands after that removal. The list is
		/// then reloaded from disk so that the view shows what was actually saved.
		/// </summary>
		private void MenuRemoveFromShortList_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			foreach (FMRTE_Framework.GameObjects.Player item in playersListView.SelectedItems) {
				_shortlist.Remove(item);
				string shortlistName = ReadShortlistName(AppPaths.Configuration.LastParsedPages.Last());
				SavePlayers(AppPaths.Configuration.LastParsedPages.Last(), shortlistName, _shortlist);
			}
			_shortlist = LoadPlayers(AppPaths.Configuration.LastParsedPages.Last());
			RefreshList();
		}

		private void MenuCopyID_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			if (playersListView.SelectedItems != null && playersListView.SelectedItems.Count > 0) {
				System.Collections.IList tempL = playersListView.SelectedItems;
				// Cast throws if any selected item is not a Person. The IDs are joined with a
				// separator taken from the string table, in selection order.
				IEnumerable<FMRTE_Framework.GameObjects.Person> persons = tempL.Cast<FMRTE_Framework.GameObjects.Person>();
				string ids = string.Join(StringTable.Get(20289), persons.Select(person => person.ID.ToString()));
				ListViewHelpers.CopyToClipboard(ids);
			}
		}

		/// <summary>
		/// Reads the whole file, appends the player and writes it all back under the name it
		/// already had. It does not check for duplicates, so a player who is already listed is
		/// stored twice.
		/// </summary>
		public static void AddPlayerToShortlist(string filename, FMRTE_Framework.GameObjects.Player player)
		{
			var tempL = ReadShortlistStorage(filename);
			if (tempL == null) {
				return;
			}
			tempL.Add(player);
			SavePlayers(filename, ReadShortlistName(filename), tempL);
		}

		public static void AddPlayersToShortlist(string filename, System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player> players)
		{
			var tempL = ReadShortlistStorage(filename);
			if (tempL == null) {
				return;
			}
			foreach (var item in players) {
				tempL.Add(item);
			}
			SavePlayers(filename, ReadShortlistName(filename), tempL);
		}

		/// <summary>
		/// The status text and indeterminate mode are set first, so the progress listeners update
		/// before the file is read. Path.GetExtension returns null only for a null path. The
		/// extension check uses case-sensitive Equals against a string-table entry. Any exception
		/// is shown in a message box, and the method returns null.
		/// </summary>
		public System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player> LoadPlayers(string filename)
		{
			try
			{
				CurrentText = StringTable.Get(159311);
				Indeterminate = true;
				var extension = System.IO.Path.GetExtension(filename);
				if (extension == null) {
					return null;
				}
				if (extension.Equals(StringTable.Get(159392))) {
					return ReadSingleShortlistFile(filename);
				}
				return ReadShortlistStorage(filename);
			}
			catch (System.Exception ex) {
				System.Windows.MessageBox.Show(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Reads and discards one header's worth of bytes and then passes the stream on to
		/// ReadShortlistFromAStream, which reads and discards another header's worth before it
		/// parses.
		/// </summary>
		private static System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player> ReadSingleShortlistFile(string filename)
		{
			try
			{
				System.IO.FileStream reader = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				byte[] header = new byte[ShortlistFileHeader.Length];
				reader.Read(header, 0, ShortlistFileHeader.Length);
				return ReadShortlistFromAStream(reader);
			}
			catch (System.Exception ex) {
				System.Windows.MessageBox.Show(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Repeats the extension check from LoadPlayers so that static callers such as
		/// AddPlayerToShortlist get the same routing. For the other extension, the stream is passed
		/// on past the header, as SavePlayers writes every shortlist with the header and the level.
		/// </summary>
		private static System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player> ReadShortlistStorage(string filename)
		{
			try
			{
				var extension = System.IO.Path.GetExtension(filename);
				if (extension == null) {
					return null;
				}
				if (extension.Equals(StringTable.Get(159392))) {
					return ReadSingleShortlistFile(filename);
				}
				var reader = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				reader.Seek(ShortlistFileHeader.Length, System.IO.SeekOrigin.Begin);
				return ReadShortlistFromAStream(reader);
			}
			catch (System.Exception ex) {
				System.Windows.MessageBox.Show(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Owns the stream and closes it after the read succeeds. After the header bytes it reads a
		/// 32-bit name length and then length × 2 bytes of UTF-16 name. It then skips 24 padding
		/// bytes to a 32-bit player count, followed by that many 32-bit IDs. Example: a count
		/// of 2 with the bytes 05 00 00 00 0A 00 00 00 gives the IDs 5 and 10.
		/// </summary>
		private static System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player> ReadShortlistFromAStream(System.IO.FileStream reader)
		{
			try
			{
				System.Collections.Generic.List<int> playerids = new System.Collections.Generic.List<int>();
				byte[] header = new byte[ShortlistFileHeader.Length];
				reader.Read(header, 0, ShortlistFileHeader.Length);
				string shortlistName = "";
				byte[] countBytes = new byte[4];

				reader.Read(countBytes, 0, 4);
				int nameLength = System.BitConverter.ToInt32(countBytes, 0);
				byte[] nameBytes = new byte[nameLength * sizeof(char)];
				reader.Read(nameBytes, 0, nameLength * sizeof(char));
				shortlistName = System.Text.Encoding.Unicode.GetString(nameBytes);
				reader.Seek(24, System.IO.SeekOrigin.Current);
				countBytes = new byte[4];
				reader.Read(countBytes, 0, 4);
				int playerCount = System.BitConverter.ToInt32(countBytes, 0);
				byte[] playerBytes = new byte[playerCount * sizeof(int)];
				reader.Read(playerBytes, 0, playerCount * sizeof(int));
				reader.Close();
				reader.Dispose();
				for (int irow = 0; irow < playerBytes.Length; irow += sizeof(int))
				{
					int playerid = 0;
					playerid = System.BitConverter.ToInt32(playerBytes, irow);
					playerids.Add(playerid);
				}
				// The result keeps the order of GameDatabase.Players, not the order in the file.
				// An ID that appears twice yields one player, and IDs with no matching player are
				// dropped.
				return GameDatabase.Players.FindAll(player => playerids.Contains(player.ID));
			}
			catch (System.Exception ex) {
				System.Windows.MessageBox.Show(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// FileMode.Create truncates any existing file. The layout is the header,
		/// GameEnvironment.Level, the title length as a 32-bit value, two bytes per title
		/// character, 24 zero bytes, the player count, one 32-bit value per player ID, and finally
		/// the int 4. Example: title "AB" with three players gives 4 name bytes and 12 ID bytes.
		/// ChangeLastModificationDate runs only after both using blocks have closed the file.
		/// </summary>
		public static bool SavePlayers(string filename, string title, System.Collections.Generic.List<FMRTE_Framework.GameObjects.Player> toBeSaved)
		{
			try
			{
				using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create))
				{
					using (System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(fs))
					{
						binaryWriter.Write(ShortlistFileHeader);
						binaryWriter.Write(GameEnvironment.Level);
						binaryWriter.Write(IntToBytes(title.Length));
						binaryWriter.Write(StringToByteArray(title));
						binaryWriter.Write(new byte[24]);
						binaryWriter.Write(IntToBytes(toBeSaved.Count));
						foreach (FMRTE_Framework.GameObjects.Player player in toBeSaved)
						{
							binaryWriter.Write(IntToBytes(player.ID));
						}
						binaryWriter.Write(4);
					}
				}
				ChangeLastModificationDate(filename);
				return true;
			}
			catch (System.Exception ex) {
				System.Windows.MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Writes the same layout as SavePlayers with a count of 0 and no ID entries.
		/// </summary>
		public static bool SaveEmptyShortlist(string filename, string title)
		{
			try
			{
				using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create))
				{
					using (System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(fs))
					{
						binaryWriter.Write(ShortlistFileHeader);
						binaryWriter.Write(GameEnvironment.Level);
						binaryWriter.Write(IntToBytes(title.Length));
						binaryWriter.Write(StringToByteArray(title));
						binaryWriter.Write(new byte[24]);
						binaryWriter.Write(IntToBytes(0));
						binaryWriter.Write(4);
					}
				}
				ChangeLastModificationDate(filename);
				return true;
			}
			catch (System.Exception ex) {
				System.Windows.MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Splits the value into four bytes, lowest byte first. Example: 258 (0x0102) gives 02 01
		/// 00 00.
		/// </summary>
		private static byte[] IntToBytes(uint value)
		{
			byte[] bytes = new byte[4];
			bytes[0] = ((byte)(value & 255));
			bytes[1] = ((byte)((value & (0xff00)) >> 8));
			bytes[2] = ((byte)((value & (0xff0000)) >> 16));
			bytes[3] = ((byte)((value & (long)(0xff000000)) >> 24));
			return bytes;
		}

		private static byte[] IntToBytes(int value)
		{
			byte[] bytes = new byte[4];
			bytes[0] = ((byte)(value & 255));
			bytes[1] = ((byte)((value & (0xff00)) >> 8));
			bytes[2] = ((byte)((value & (0xff0000)) >> 16));
			bytes[3] = ((byte)((value & (long)(0xff000000)) >> 24));
			return bytes;
		}

		/// <summary>
		/// Emits two bytes per character: the low 8 bits of the char, then a zero. Example: "Ab"
		/// gives 41 00 62 00. Any char above 255 loses its high byte.
		/// </summary>
		private static byte[] StringToByteArray(string value)
		{
			var bytes = new System.Collections.Generic.List<byte>();
			foreach (char character in value.ToCharArray())
			{
				bytes.Add((byte)(character));
				bytes.Add(0);
			}
			return bytes.ToArray();
		}

		/// <summary>
		/// Reads the same length-prefixed UTF-16 name that ReadShortlistFromAStream reads, after
		/// the header bytes and the level value. It returns an empty string when the file does not exist or when
		/// any step throws, and callers treat that empty string as meaning there is no usable
		/// shortlist.
		/// </summary>
		public static string ReadShortlistName(string filename)
		{
			try
			{
				if (System.IO.File.Exists(filename))
				{
					System.IO.FileStream reader = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					byte[] header = new byte[ShortlistFileHeader.Length];
					reader.Read(header, 0, ShortlistFileHeader.Length);
					byte[] countBytes;
					int nameLength = 0;
					string shortlistName = "";
					countBytes = new byte[4];
					// The first value after the header is the level; the name length follows it.
					reader.Read(countBytes, 0, 4);
					reader.Read(countBytes, 0, 4);
					nameLength = System.BitConverter.ToInt32(countBytes, 0);
					countBytes = new byte[nameLength * sizeof(char)];
					reader.Read(countBytes, 0, nameLength * sizeof(char));
					shortlistName = System.Text.Encoding.Unicode.GetString(countBytes);
					reader.Close();
					reader.Dispose();
					return shortlistName;
				}
				else return "";
			}
			catch (System.Exception) {
				return "";
			}
		}

		/// <summary>
		/// Reads the title length at offset 8, then the 32-bit value at offset 36 plus the title
		/// bytes. It
		/// returns 0 for a missing file and for any failure.
		/// </summary>
		public static int ReadPlayerCount(string filename)
		{
			try
			{
				if (System.IO.File.Exists(filename))
				{
					System.IO.FileStream reader = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					byte[] countBytes = new byte[4];
					reader.Seek(8, System.IO.SeekOrigin.Begin);
					reader.Read(countBytes, 0, 4);
					reader.Seek(36 + System.BitConverter.ToInt32(countBytes, 0) * sizeof(char), System.IO.SeekOrigin.Begin);
					reader.Read(countBytes, 0, 4);
					int playerCount = System.BitConverter.ToInt32(countBytes, 0);
					reader.Close();
					reader.Dispose();
					return playerCount;
				}
				return 0;
			}
			catch (System.Exception) {
				return 0;
			}
		}

		private void GridViewColumnHeaderClickedHandler(object sender, System.Windows.RoutedEventArgs e)
		{
			// The previous header and direction are passed in, and the updated ones come back
			// through the out parameters into the same fields, so the helper can choose the next
			// direction from the last click.
			ListViewHelpers.DefaultListView_GridViewColumnHeaderClicked(sender, e, _lastHeaderClicked, _lastDirection, (System.Windows.Controls.ListView)sender, out _lastHeaderClicked, out _lastDirection);
		}

		/// <summary>
		/// Rebinds ItemsSource to a new sequence ordered by the named property. For descending
		/// order, a string-table suffix is added to the sort expression. Any failure is logged and
		/// leaves the current order in place.
		/// </summary>
		private void Sort(string sortBy, System.ComponentModel.ListSortDirection direction, object sender)
		{
			try
			{
				var view = (System.Windows.Controls.ListView)sender;
				if (direction == System.ComponentModel.ListSortDirection.Ascending)
				{
					view.ItemsSource = (System.Collections.IEnumerable)ItemsFilterApplier.OrderBy(System.Linq.Queryable.AsQueryable(view.ItemsSource), sortBy);
				}
				else
				{
					view.ItemsSource = (System.Collections.IEnumerable)ItemsFilterApplier.OrderBy(System.Linq.Queryable.AsQueryable(view.ItemsSource), sortBy + StringTable.Get(42969));
				}
			}
			catch (System.Exception ex) {
				MainWindow4.LogError(ex);
			}
		}

		private void lblText2_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Relies on the button sitting inside a Grid whose parent is a KeyCaptureDialog, and
			// the casts throw if the visual tree differs. This handler reports the primary key
			// pair.
			KeyCaptureDialog entry = (KeyCaptureDialog)((System.Windows.Controls.Grid)((System.Windows.Controls.Button)sender).Parent).Parent;
			if (EventOnItemPressed != null) EventOnItemPressed(new System.Collections.Generic.KeyValuePair<uint, char>(entry.PrimaryKey.Key, entry.PrimaryKey.Value));
		}

		private void lblClub_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Same tree walk as lblText2_Click, but it reports the secondary key pair.
			KeyCaptureDialog entry = (KeyCaptureDialog)((System.Windows.Controls.Grid)((System.Windows.Controls.Button)sender).Parent).Parent;
			if (EventOnItemPressed != null) EventOnItemPressed(new System.Collections.Generic.KeyValuePair<uint, char>(entry.SecondaryKey.Key, entry.SecondaryKey.Value));
		}

		private bool isInitialized;

		/// <summary>
		/// Builds the visual tree in code, and the isInitialized guard makes repeated calls do
		/// nothing. Column-header clicks reach GridViewColumnHeaderClickedHandler because
		/// GridViewColumnHeader derives from ButtonBase and its Click event bubbles up to the list
		/// view.
		/// </summary>
		public void InitializeComponent()
		{
			if (isInitialized)
			{
				return;
			}
			isInitialized = true;
			rootControl = this;

			selectAllButton = new System.Windows.Controls.Button();
			selectAllButton.Click += new System.Windows.RoutedEventHandler(btnSelectAll_Click);

			loadButton = new System.Windows.Controls.Button();
			loadButton.Click += new System.Windows.RoutedEventHandler(btnLoad_Click);

			playersGridView = new System.Windows.Controls.GridView();
			playersListView = new System.Windows.Controls.ListView();
			playersListView.View = playersGridView;
			playersListView.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new System.Windows.RoutedEventHandler(GridViewColumnHeaderClickedHandler));
			playersListView.PreviewMouseWheel += new System.Windows.Input.MouseWheelEventHandler(listPlayers_PreviewMouseWheel);
			playersListView.PreviewMouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(listPlayers_PreviewMouseDoubleClick);

			playersGroup = new System.Windows.Controls.GroupBox();
			playersGroup.Content = playersListView;

			System.Windows.Controls.StackPanel buttonPanel = new System.Windows.Controls.StackPanel();
			buttonPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
			buttonPanel.Children.Add(selectAllButton);
			buttonPanel.Children.Add(loadButton);

			System.Windows.Controls.DockPanel layoutRoot = new System.Windows.Controls.DockPanel();
			System.Windows.Controls.DockPanel.SetDock(buttonPanel, System.Windows.Controls.Dock.Top);
			layoutRoot.Children.Add(buttonPanel);
			layoutRoot.Children.Add(playersGroup);
			Content = layoutRoot;
		}

		internal PlayerShortlistControl rootControl;
		internal System.Windows.Controls.Button selectAllButton;
		internal System.Windows.Controls.Button loadButton;
		internal System.Windows.Controls.GroupBox playersGroup;
		internal System.Windows.Controls.ListView playersListView;
		internal System.Windows.Controls.GridView playersGridView;

		/// <summary>
		/// Has the object(object) shape of a dispatcher callback and always returns null. It needs
		/// a non-null _shortlist and a non-empty LastParsedPages list. The header joins
		/// string-table fragments with the name of the last parsed page and the number of players
		/// currently loaded.
		/// </summary>
		private object UpdatePlayersGroupHeader(object state)
		{
			System.Windows.Controls.GroupBox groupBox = playersGroup;
			groupBox.Header = string.Concat(new object[]
			{
				TextFormatter.Normalize(StringTable.Get(62868)),
				StringTable.Get(20077),
				ReadShortlistName(AppPaths.Configuration.LastParsedPages.Last()),
				StringTable.Get(19561),
				_shortlist.Count,
				StringTable.Get(16705),
				TextFormatter.Normalize(StringTable.Get(159527)),
				StringTable.Get(19486)
			});
			return null;
		}
	}
}
