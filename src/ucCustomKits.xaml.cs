/*
 * Shows a club's kits in a list and builds a recoloured preview of the selected kit each time the
 * user changes its style number or one of its five colours. LoadClub wraps the game pointer in a
 * Club, fills the kit-type combo, binds the kits sorted by Number and selects the first row, which
 * starts the selection handling. GenerateKitImage loads the style's PNG files from the manager
 * folder and passes them through ReplaceColors. ReplaceColors swaps pixels close to fixed source
 * colours for the colours held in the _col fields. The style buttons keep _style within a range
 * set per kit type. The add/remove button flips the club's custom-kits setting in the settings
 * file, shows restart steps and then refreshes the status labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using FMRTE_Framework.GameObjects;

namespace App2
{
	internal sealed partial class KitColourWindow : PageBase
	{
		/// <summary>
		/// Built in LoadClub from the game pointer. The add/remove button does nothing while it is
		/// null.
		/// </summary>
		private Club _club;

		/// <summary>
		/// Picks which switch branch GenerateKitImage runs, and so which PNG files are loaded and
		/// which colour mapping is used.
		/// </summary>
		private KitTypes _clubKitType;

		/// <summary>
		/// Current style number. 0 loads images straight from kits\club, and n &gt; 0 loads them
		/// from kits\club\skin_n. The style buttons keep it between 0 and the per-type maximum, so
		/// the byte never wraps.
		/// </summary>
		private byte _style;

		/// <summary>
		/// The five colours below are chosen through the colour buttons and fed into ReplaceColors
		/// as replacement colours. Because FromRgb builds them, they are always fully opaque.
		/// </summary>
		private Color _colBackground;

		private Color _colFont;

		private Color _colOutline;

		private Color _colNumber;

		private Color _colNumberOutline;

		/// <summary>
		/// Kits of the club sorted by Number and bound to ClubListView. It stays null when the club
		/// has no kits.
		/// </summary>
		private List<KitAndColours> _listKitAndCols;

		/// <summary>
		/// Every colour and style handler does nothing until this is set.
		/// </summary>
		private KitAndColours _selectedKit = null;

		/// <summary>
		/// Scratch pixel buffer that both ReplaceColors overloads fill and then reset to null
		/// before returning.
		/// </summary>
		private byte[] data = null;

		private byte[] bitmap = null;

		/// <summary>
		/// Holds the new bitmap only while ReplaceColors runs, and is set back to null before it
		/// returns.
		/// </summary>
		private BitmapSource _resultSource = null;

		public KitColourWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Identifies this page to TranslationTracker by casting the ufCustomKits enum value to
		/// int.
		/// </summary>
		internal override int TrackingId
		{
			get
			{
				return (int)TranslationTracker.tracker.trackTranslations.ufCustomKits;
			}
		}

		/// <summary>
		/// Errors at any step, including building the Club from ptr, are shown in a message box
		/// with the stack trace instead of being thrown.
		/// </summary>
		public override void LoadClub(uint ptr)
		{
			try
			{
				_club = new Club(ptr);

				ucCustomKits_PreLoad();
				InitializeMembers();

				// With no kits the list is never bound, so nothing is selected and no preview is
				// drawn.
				if (_club.KitsAndColours.Count > 0)
				{
					_listKitAndCols =
						_club.KitsAndColours
							.OrderBy(number => number.Number).ToList();

					foreach (KitAndColours kit in _listKitAndCols)
					{
						AddKitToScreen(kit);
					}

					ClubListView.ItemsSource = _listKitAndCols;
					// Setting the index raises SelectionChanged, so the first kit is selected
					// without a click.
					ClubListView.SelectedIndex = 0;
				}

				// Runs even when the club has no kits, so the custom-kits status is always shown.
				ToggleAddRemoveCustomKits();
			}
			catch(Exception ex)
			{
				MessageBoxResult result = MessageBox.Show($"{ex.Message}{Environment.NewLine}Stack Trace: {ex.StackTrace}");
			}
		}

		/// <summary>
		/// Shows the settings file path and sets the status text and button caption from the
		/// current AreCustomKitsAdded result. Each Normalize call is given a key and an English
		/// text.
		/// </summary>
		private void ToggleAddRemoveCustomKits()
		{
			ChangeFolderButton.Visibility = System.Windows.Visibility.Visible;

			CustomKitsLabel.Content = AppPaths.SettingsFilePath;

			if (_club.AreCustomKitsAdded(AppPaths.SettingsFilePath))
			{
				CustomKitStatusLabel.Content =
					TextFormatter.Normalize("CustomKitsStatusAdded", "Custom kits are installed.");
				RemoveAddCustomKitsButton.Content =
					TextFormatter.Normalize("SubmitChangesKitRemove", "Remove custom kits");
			}
			else
			{
				CustomKitStatusLabel.Content =
					TextFormatter.Normalize("CustomKitsStatusRemoved", "Custom kits are not installed.");
				RemoveAddCustomKitsButton.Content =
					TextFormatter.Normalize("SubmitChangesKitAdd", "Add custom kits");
			}
		}

		private void ucCustomKits_PreLoad()
		{
		}

		private void InitializeMembers()
		{
			// Clearing first keeps repeated LoadClub calls from adding duplicate entries. The
			// order of the Add calls sets each kit type's index in the combo.
			ItemTypeComboBox.Items.Clear();

			int homeKitAdded =
				ItemTypeComboBox.Items.Add(KitTypes.HomeKit);

			int awayKitAdded =
				ItemTypeComboBox.Items.Add(KitTypes.AwayKit);

			ItemTypeComboBox.Items.Add(KitTypes.ThirdKit);

			int gkHomeAdded =
				ItemTypeComboBox.Items.Add(KitTypes.GKHome);

			int gkAwayAdded =
				ItemTypeComboBox.Items.Add(KitTypes.GKAway);
		}

		public void AddKitToScreen(KitAndColours KitACol)
		{
		}

		private void listAffClubs_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// A refresh or clear can leave SelectedIndex at -1, and that case is skipped.
			if (ClubListView.SelectedIndex >= 0)
			{
				SelectKit(ClubListView.SelectedIndex);
			}
		}

		/// <summary>
		/// Switches on _clubKitType to load the PNG layers for the current style and recolour them
		/// into the preview images. Any exception is reported with the kit type instead of being
		/// thrown.
		/// </summary>
		private void GenerateKitImage()
		{
			try
			{
				if (_selectedKit != null)
				{
					byte stye = _style;

					//set kit container visibility -> VISIBLE

					StripesGrid.Visibility = System.Windows.Visibility.Visible;
					SecondaryKitImage.Visibility = System.Windows.Visibility.Visible;
					NameLabel.Visibility = System.Windows.Visibility.Visible;
					BackgroundButton.Visibility = System.Windows.Visibility.Visible;
					ForegroundButton.Visibility = System.Windows.Visibility.Visible;
					OutlineButton.Visibility = System.Windows.Visibility.Visible;
					NumberButton.Visibility = System.Windows.Visibility.Visible;
					NumberOutlineButton.Visibility = System.Windows.Visibility.Visible;

					// Image paths are absolute and built under the manager folder from the current
					// settings, so a missing file for a style number ends in the catch below.
					string dir = CurrentSettings.Load().ManagerFolder;

					List<Color> listColsToReplace = new List<Color>();

					List<Color> listColsReplaceWith = new List<Color>();

					switch(_clubKitType)
					{
						case KitTypes.HomeKit:
							BitmapImage imgSource;
							BitmapImage imgNumber2Source;

							// For example, style 3 loads {dir}\kits\club\skin_3\201_h.png and
							// skin_3\num_h.png, while style 0 loads both from kits\club itself.
							if (stye > 0)
							{
								imgSource =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\skin_{stye}\201_h.png",
											UriKind.Absolute));
								imgNumber2Source =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\skin_{stye}\num_h.png",
											UriKind.Absolute));
							}
							else
							{
								imgSource =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\201_h.png",
											UriKind.Absolute));
								imgNumber2Source =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\num_h.png",
											UriKind.Absolute));
							}

							// Only the home kit has this third layer. num.png is loaded from kits
							// directly and does not change with the style.
							BitmapImage bitmap =
								new BitmapImage(
									new Uri($@"{dir}\kits\num.png",
										UriKind.Absolute));

							// The sources are set to null before the new images are assigned, so
							// each control drops its old bitmap first.
							MainKitImage.Source = null;
							TrimImage.Source = null;
							ThirdKitImage.Source = null;
							MainKitImage.Source = imgSource;
							TrimImage.Source = imgNumber2Source;
							ThirdKitImage.Source = bitmap;

							// Pairs are matched by index: white becomes the outline colour,
							// (96,96,96) becomes the foreground and (64,64,64) the background.
							// With distance 15, the windows 82..110 and 50..78 do not overlap, so
							// no pixel fits two entries.
							listColsToReplace.Add(Color.FromRgb(255, 255, 255)); //white
							listColsToReplace.Add(Color.FromRgb(96, 96, 96)); //light gray
							listColsToReplace.Add(Color.FromRgb(64, 64, 64)); //gray
							listColsReplaceWith.Add(_colOutline);
							listColsReplaceWith.Add(_colFont);
							listColsReplaceWith.Add(_colBackground);
							MainKitImage.Source =
								ReplaceColors(MainKitImage.Source, listColsToReplace,
									listColsReplaceWith, 15);
							TrimImage.Source =
								ReplaceColors(TrimImage.Source, listColsToReplace,
									listColsReplaceWith, 15);
							listColsToReplace.Clear();
							listColsReplaceWith.Clear();

							// Then the two marker colours in num.png are replaced by the number
							// colour and the number outline colour, in that order.
							listColsToReplace.Add(Color.FromRgb(248, 232, 0));
							listColsToReplace.Add(Color.FromRgb(176, 168, 0));
							listColsReplaceWith.Add(_colNumber);
							listColsReplaceWith.Add(_colNumberOutline);
							ThirdKitImage.Source =
								ReplaceColors(ThirdKitImage.Source, listColsToReplace,
									listColsReplaceWith, 15);

							imgSource = null;
							imgNumber2Source = null;
							PatternGrid.Visibility = System.Windows.Visibility.Visible;
							StripesGrid.Visibility = System.Windows.Visibility.Visible;
							SecondaryKitImage.Visibility = System.Windows.Visibility.Visible;
							BackgroundButton.Visibility = System.Windows.Visibility.Visible;
							ForegroundButton.Visibility = System.Windows.Visibility.Visible;
							OutlineButton.Visibility = System.Windows.Visibility.Visible;
							NumberButton.Visibility = System.Windows.Visibility.Visible;
							NumberOutlineButton.Visibility = System.Windows.Visibility.Visible;
							break;
						// Uses the same 301_a.png name as the away kit, with the styled skin
						// folder when _style is above 0. Only the main image is recoloured and the
						// pattern grid is hidden.
						case KitTypes.ThirdKit:
							BitmapImage imgSourceThird;

							if (stye > 0)
							{
								imgSourceThird =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\skin_{stye}\301_a.png",
											UriKind.Absolute));
							}
							else
							{
								imgSourceThird =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\301_a.png",
											UriKind.Absolute));
							}

							MainKitImage.Source = null;
							TrimImage.Source = null;
							MainKitImage.Source = imgSourceThird;

							listColsToReplace.Add(Color.FromRgb(255, 255, 255)); //white
							listColsToReplace.Add(Color.FromRgb(96, 96, 96)); //light gray
							listColsToReplace.Add(Color.FromRgb(64, 64, 64)); //gray
							listColsReplaceWith.Add(_colOutline);
							listColsReplaceWith.Add(_colFont);
							listColsReplaceWith.Add(_colBackground);
							MainKitImage.Source =
								ReplaceColors(MainKitImage.Source, listColsToReplace,
									listColsReplaceWith, 15);

							imgSourceThird = null;
							BackgroundButton.Visibility = System.Windows.Visibility.Visible;
							ForegroundButton.Visibility = System.Windows.Visibility.Visible;
							OutlineButton.Visibility = System.Windows.Visibility.Visible;
							PatternGrid.Visibility = System.Windows.Visibility.Hidden;
							break;
						// The goalkeeper home kit uses 401_h.png. Its mapping takes black instead
						// of (64,64,64), so pixels 0..14 on every channel become the foreground
						// colour.
						case KitTypes.GKHome:
							BitmapImage imgSourceGK;

							if (stye > 0)
							{
								imgSourceGK =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\skin_{stye}\401_h.png",
											UriKind.Absolute));
							}
							else
							{
								imgSourceGK =
									new BitmapImage(
										new Uri(
											$@"{dir}\kits\club\401_h.png",
											UriKind.Absolute));
							}

							MainKitImage.Source = null;
							TrimImage.Source = null;
							MainKitImage.Source = imgSourceGK;

							listColsToReplace.Add(Color.FromRgb(255, 255, 255)); //white
							listColsToReplace.Add(Color.FromRgb(0, 0, 0)); //black
							listColsToReplace.Add(Color.FromRgb(96, 96, 96)); //light gray
							listColsReplaceWith.Add(_colOutline);
							listColsReplaceWith.Add(_colFont);
							listColsReplaceWith.Add(_colBackground);
							MainKitImage.Source =
								ReplaceColors(MainKitImage.Source, listColsToReplace,
									listColsReplaceWith, 15);

							imgSourceGK = null;
							BackgroundButton.Visibility = System.Windows.Visibility.Visible;
							ForegroundButton.Visibility = System.Windows.Visibility.Visible;
							OutlineButton.Visibility = System.Windows.Visibility.Visible;
							PatternGrid.Visibility = System.Windows.Visibility.Hidden;
							break;
						// Always loads kits\club\301_a.png and does not use _style.
						case KitTypes.AwayKit:
							BitmapImage imgSourceAway =
								new BitmapImage(
									new Uri(
										$@"{dir}\kits\club\301_a.png",
										UriKind.Absolute));

							MainKitImage.Source = null;
							TrimImage.Source = null;
							MainKitImage.Source = imgSourceAway;

							listColsToReplace.Add(Color.FromRgb(255, 255, 255)); //white
							listColsToReplace.Add(Color.FromRgb(96, 96, 96)); //light gray
							listColsToReplace.Add(Color.FromRgb(64, 64, 64)); //gray
							listColsReplaceWith.Add(_colOutline);
							listColsReplaceWith.Add(_colFont);
							listColsReplaceWith.Add(_colBackground);
							MainKitImage.Source =
								ReplaceColors(MainKitImage.Source, listColsToReplace,
									listColsReplaceWith, 15);

							imgSourceAway = null;
							BackgroundButton.Visibility = System.Windows.Visibility.Visible;
							ForegroundButton.Visibility = System.Windows.Visibility.Visible;
							OutlineButton.Visibility = System.Windows.Visibility.Visible;
							NumberButton.Visibility = System.Windows.Visibility.Hidden;
							PatternGrid.Visibility = System.Windows.Visibility.Hidden;
							break;
						// No image is loaded. The preview is only NameLabel, painted with the
						// foreground and background colours.
						case KitTypes.GKAway:
							StripesGrid.Visibility = System.Windows.Visibility.Hidden;
							PatternGrid.Visibility = System.Windows.Visibility.Hidden;
							NameLabel.Visibility = System.Windows.Visibility.Visible;
							MainKitImage.Source = null;
							TrimImage.Source = null;
							NameLabel.Foreground = new SolidColorBrush(_colFont);
							NameLabel.Background = new SolidColorBrush(_colBackground);
							BackgroundButton.Visibility = System.Windows.Visibility.Visible;
							ForegroundButton.Visibility = System.Windows.Visibility.Visible;
							break;
					}

					//clear used lists
					listColsToReplace.Clear();
					listColsReplaceWith.Clear();
					listColsToReplace = null;
					listColsReplaceWith = null;
				}
			}
			catch (Exception ex)
			{
				MainWindow4.ReportException(ex, "",
					"Could not generate the kit image for " + _clubKitType.ToString());
			}
		}

		/// <summary>
		/// Recolours every pixel whose blue, green and red each lie strictly within distance of
		/// oldColor. It returns a new frozen bitmap tagged Bgra32 and leaves the alpha byte
		/// unchanged.
		/// </summary>
		public ImageSource ReplaceColors(ImageSource src, Color oldColor, Color newColor, int distance)
		{
			// The cast throws if src is not a BitmapSource.
			BitmapSource bmp = (BitmapSource)src;
			bmp.Freeze();
			// The buffer and stride assume 4 bytes per pixel, read in B, G, R, A order.
			data = new byte[4 * bmp.PixelWidth * bmp.PixelHeight];
			try
			{
				// If copying fails, the error is shown and the loop then runs over the zero-filled
				// buffer.
				bmp.CopyPixels(data, 4 * bmp.PixelWidth, 0);
			}
			catch (Exception exc)
			{
				MessageBoxResult result = MessageBox.Show(exc.Message);
			}

			// y is a byte offset that moves one 4-byte pixel per step.
			for (int y = 0; y < 4 * bmp.PixelWidth * bmp.PixelHeight; y += 4)
			{
				var blue = data[y + 0];
				var green = data[y + 1];
				var red = data[y + 2];

				// The comparisons are strict. With oldColor 96 and distance 15, a channel matches
				// only from 82 to 110. Bounds that fall outside 0..255 are harmless because the
				// byte values are compared as ints.
				if (blue > oldColor.B - distance && blue < oldColor.B + distance)
				{
					if (green > oldColor.G - distance && green < oldColor.G + distance)
					{
						if (red > oldColor.R - distance && red < oldColor.R + distance)
						{
							data[y + 2] = newColor.R;
							data[y + 1] = newColor.G;
							data[y + 0] = newColor.B;
						}
					}
				}
			}

			bitmap = new byte[4 * bmp.PixelWidth * bmp.PixelHeight];
			data.CopyTo(bitmap, 0);
			// The edited buffer is wrapped as a new bitmap with the source's size and DPI. The
			// source bitmap itself is not changed.
			_resultSource = BitmapSource.Create(bmp.PixelWidth, bmp.PixelHeight,
				bmp.DpiX, bmp.DpiY, PixelFormats.Bgra32, null,
				data, 4 * bmp.PixelWidth);
			src = _resultSource;
			// Freezing makes the returned image read-only and usable from other threads.
			_resultSource.Freeze();
			bmp = null;
			_resultSource = null;
			data = null;
			bitmap = null;

			src.Freeze();
			return src;
		}

		//method to replace a list of colours with a list of another base on similar colors
		//can only replace 1:1 (i.e. list 1, index 1 becomes forecolour)
		public ImageSource ReplaceColors(ImageSource src, List<Color> oldColor, List<Color> newColor, int distance)
		{
			// Matches each pixel against oldColor entries in order. The first entry within
			// distance on all three channels is replaced by the newColor entry at the same index.
			// newColor needs at least as many entries as oldColor, or indexing it throws.
			BitmapSource bmp = new FormatConvertedBitmap((BitmapSource)src, PixelFormats.Bgra32, null, 0);

			int len = (bmp.PixelWidth * bmp.PixelHeight) * 4;

			bmp.Freeze();
			data = new byte[len];

			try
			{
				bmp.CopyPixels(
					data,
					(bmp.PixelWidth * 4),
					0);
			}
			catch (Exception exc)
			{
				MessageBoxResult result = MessageBox.Show($"{exc.Message}");
			}

			// Steps 4 bytes at a time, taking byte 0 as blue, byte 1 as green and byte 2 as red.
			for (int x = 0; x < len; x += 4)
			{
				var blue = data[x + 0];
				var green = data[x + 1];
				var red = data[x + 2];

				// For example, with distance 15, a pixel (R250, G245, B252) matches the white
				// entry at index 0 and takes newColor[0].
				for (int colPos = 0; colPos < oldColor.Count; colPos++)
				{
					Color newCol = oldColor[colPos];
					Color repCol = newColor[colPos];
					if (blue > newCol.B - distance && blue < newCol.B + distance)
					{
						if (green > newCol.G - distance && green < newCol.G + distance)
						{
							if (red > newCol.R - distance && red < newCol.R + distance)
							{
								data[x + 2] = repCol.R;
								data[x + 1] = repCol.G;
								data[x + 0] = repCol.B;
								// Stopping at the first match means a recoloured pixel is not
								// tested against later entries in the same pass.
								break;
							}
						}
					}
				}
			}

			bitmap = new byte[len];
			data.CopyTo(bitmap, 0);

			_resultSource = BitmapSource.Create(
				bmp.PixelWidth,
				bmp.PixelHeight,
				bmp.DpiX,
				bmp.DpiY,
				PixelFormats.Bgra32,
				null,
				data,
				(bmp.PixelWidth *
				 4));
			src = _resultSource;
			_resultSource.Freeze();
			bmp = null;
			_resultSource = null;
			data = null;
			bitmap = null;

			src.Freeze();
			return src;
		}

		/// <summary>
		/// Each colour button opens a Windows Forms colour dialog seeded with the current value. It
		/// stores the returned colour and redraws the preview, which also repaints the button in
		/// that colour.
		/// </summary>
		private void btnBackground_Click(object sender, RoutedEventArgs e)
		{
			if (_selectedKit != null)
			{
				var colourDialog = new System.Windows.Forms.ColorDialog();
				// FromArgb with three arguments gives an opaque colour, so the dialog never sees
				// an alpha value.
				colourDialog.Color = System.Drawing.Color.FromArgb((int)_colBackground.R, (int)_colBackground.G,
					(int)_colBackground.B);

				var result = colourDialog.ShowDialog();

				colourDialog.FullOpen = false;

				// The Windows Forms colour is converted back to an opaque WPF colour before it is
				// stored.
				_colBackground = Color.FromRgb(colourDialog.Color.R, colourDialog.Color.G, colourDialog.Color.B);

				BackgroundButton.Background = new SolidColorBrush(_colBackground);
				GenerateKitImage();
			}
		}

		private void btnForeground_Click(object sender, RoutedEventArgs e)
		{
			if (_selectedKit != null)
			{
				var colourDialog = new System.Windows.Forms.ColorDialog();
				colourDialog.Color = System.Drawing.Color.FromArgb((int)_colFont.R, (int)_colFont.G,
					(int)_colFont.B);

				var result = colourDialog.ShowDialog();

				_colFont = Color.FromRgb(colourDialog.Color.R, colourDialog.Color.G, colourDialog.Color.B);

				ForegroundButton.Background = new SolidColorBrush(_colFont);
				GenerateKitImage();
			}
		}

		private void btnOutline_Click(object sender, RoutedEventArgs e)
		{
			if (_selectedKit != null)
			{
				var colourDialog = new System.Windows.Forms.ColorDialog();
				colourDialog.Color = System.Drawing.Color.FromArgb((int)_colOutline.R, (int)_colOutline.G,
					(int)_colOutline.B);

				var result = colourDialog.ShowDialog();

				_colOutline = Color.FromRgb(colourDialog.Color.R, colourDialog.Color.G, colourDialog.Color.B);

				OutlineButton.Background = new SolidColorBrush(_colOutline);
				GenerateKitImage();
			}
		}

		private void btnNumber_Click(object sender, RoutedEventArgs e)
		{
			if (_selectedKit != null)
			{
				var colourDialog = new System.Windows.Forms.ColorDialog();
				colourDialog.Color = System.Drawing.Color.FromArgb((int)_colNumber.R, (int)_colNumber.G,
					(int)_colNumber.B);

				colourDialog.ShowDialog();

				_colNumber = Color.FromRgb(colourDialog.Color.R, colourDialog.Color.G, colourDialog.Color.B);

				NumberButton.Background = new SolidColorBrush(_colNumber);
				GenerateKitImage();
			}
		}

		private void btnNumberOutlineColour_Click(object sender, RoutedEventArgs e)
		{
			if (_selectedKit != null)
			{
				var colourDialog = new System.Windows.Forms.ColorDialog();
				colourDialog.Color = System.Drawing.Color.FromArgb((int)_colNumberOutline.R, (int)_colNumberOutline.G,
					(int)_colNumberOutline.B);

				var result = colourDialog.ShowDialog();

				_colNumberOutline = Color.FromRgb(colourDialog.Color.R, colourDialog.Color.G, colourDialog.Color.B);

				NumberOutlineButton.Background = new SolidColorBrush(_colNumberOutline);
				GenerateKitImage();
			}
		}

		/// <summary>
		/// Moves _style up by one unless it is at the maximum for the kit type, then disables Next
		/// once that maximum is reached.
		/// </summary>
		private void btnNextStyle_Click(object sender, RoutedEventArgs e)
		{
			if (_selectedKit != null)
			{
				// Home and third kits have styles 0 to 15 and goalkeeper home kits 0 to 11. Every
				// other type uses 16.
				byte maximumStyleNumber = 16;

				switch(_selectedKit.KitType)
				{
					case KitTypes.HomeKit: { maximumStyleNumber = 15; break; }
					case KitTypes.ThirdKit: { maximumStyleNumber = 15; break; }
					case KitTypes.GKHome: { maximumStyleNumber = 11; break; }
				}

				if (_style < maximumStyleNumber)
				{
					_style += 1;
					PrevStyleButton.IsEnabled = true;
					StyleNumberLabel.Content = _style;

					GenerateKitImage();
				}

				// Checked after the increment, so the click that reaches the maximum also disables
				// Next. For a goalkeeper home kit, going from 10 to 11 disables it.
				if (_style == maximumStyleNumber)
				{
					NextStyleButton.IsEnabled = false;
				}
			}
		}

		/// <summary>
		/// Mirrors the Next button. _style never goes below 0, and Prev is disabled once it reaches
		/// 0.
		/// </summary>
		private void btnPrevStyle_Click(object sender, RoutedEventArgs e)
		{
			if (_selectedKit != null)
			{
				if (_style > 0)
				{
					_style -= 1;
					NextStyleButton.IsEnabled = true;
					StyleNumberLabel.Content = _style;

					GenerateKitImage();
				}

				if (_style == 0)
				{
					PrevStyleButton.IsEnabled = false;
				}
			}
		}

		/// <summary>
		/// Sets both style buttons from the current _style and kit type, with the same maxima as
		/// the Next button. It reads _selectedKit.KitType, so it needs a selected kit.
		/// </summary>
		private void CheckStyleAfterUpdate()
		{
			byte maximumStyleNumber = 16;

			switch(_selectedKit.KitType)
			{
				case KitTypes.HomeKit: { maximumStyleNumber = 15; break; }
				case KitTypes.ThirdKit: { maximumStyleNumber = 15; break; }
				case KitTypes.GKHome: { maximumStyleNumber = 11; break; }
			}

			if (_style < maximumStyleNumber)
			{
				NextStyleButton.IsEnabled = true;
			}

			if (_style == maximumStyleNumber)
			{
				NextStyleButton.IsEnabled = false;
			}

			if (_style == 0) PrevStyleButton.IsEnabled = false;
			if (_style > 0) PrevStyleButton.IsEnabled = true;
		}

		/// <summary>
		/// Flips the custom-kits flag stored in the settings file for this club.
		/// </summary>
		private void btnRemoveAddCustomKits_Click(object sender, RoutedEventArgs e)
		{
			if (_club != null)
			{
				if (_club.AreCustomKitsAdded(AppPaths.SettingsFilePath))
				{
					_club.SetCustomKitsAdded(AppPaths.SettingsFilePath, false);
				}
				else if (!_club.AreCustomKitsAdded(AppPaths.SettingsFilePath))
				{
					_club.SetCustomKitsAdded(AppPaths.SettingsFilePath, true);
				}

				// The instruction dialog is modal, so the labels are refreshed only after it
				// closes. The refresh reads the setting again.
				btnRemoveAddCustomKits_ShowInstructions();

				ToggleAddRemoveCustomKits();
			}
		}

		/// <summary>
		/// Builds the restart steps as text and shows them in an OK-only dialog of fixed size.
		/// </summary>
		private void btnRemoveAddCustomKits_ShowInstructions()
		{
			StringBuilder instructions = new StringBuilder();
			instructions.AppendLine("The custom kits setting has been changed.");
			instructions.AppendLine("");

			instructions.AppendLine("To see the change in the game, please follow these steps:");
			instructions.AppendLine("1. Save your game.");
			instructions.AppendLine("2. Close the game.");
			instructions.AppendLine("3. Start the game again.");
			instructions.AppendLine("4. Load your saved game.");
			instructions.AppendLine("5. Open a club screen to check the kits.");
			instructions.AppendLine("The edited kits are kept in the custom kits folder.");

			instructions.AppendLine("");
			instructions.AppendLine("If the kits do not change, repeat the steps above.");

			ConfirmDialog dialog = new ConfirmDialog();
			dialog.Title = "Custom kits";
			dialog.Message = instructions.ToString();
			dialog.ShowOkButton = true;
			dialog.ShowCancelButton = false;
			dialog.ShowDoNotShowAgain = false;
			dialog.OkButtonText = "OK";
			dialog.Height = 400;
			dialog.Width = 600;

			dialog.ShowDialog();
		}

		private void btnChangeCustomKitsFolder_Click(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Takes the kit at index in the list as the one shown: its kind, its colours as the
		/// background, foreground and outline, the style buttons for its kind, and its preview.
		/// </summary>
		private void SelectKit(int index)
		{
			_selectedKit = _listKitAndCols[index];
			_clubKitType = _selectedKit.KitType;
			_colBackground = _selectedKit.PrimaryColour;
			_colFont = _selectedKit.PrimaryColour2;
			_colOutline = _selectedKit.GkLineColour;
			ItemTypeComboBox.SelectedItem = _clubKitType;
			CheckStyleAfterUpdate();
			GenerateKitImage();
		}

		/// <summary>
		/// Previews the selected kit as the kind chosen in the combo.
		/// </summary>
		private void cmbItemType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (ItemTypeComboBox.SelectedItem is KitTypes kitType)
			{
				_clubKitType = kitType;
				GenerateKitImage();
			}
		}
	}
}
