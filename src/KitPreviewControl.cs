/*
 * Shows a kit picture from the application's packed graphics in the PreviewImage element and
 * repaints three marker shades with colours taken from kc. Each show method first clears the
 * image, then builds a resource URI from the team and either kc's string form or a number, and
 * loads that picture. It passes the loaded picture through RecolourImage, and the recoloured
 * bitmap it returns replaces the one on display. RecolourImage copies the pixels into the pixels
 * field, rewrites matching pixels in place and builds a new frozen Bgra32 bitmap. Its fields are
 * emptied before it returns, so no pixel data carries over between calls.
 */
namespace App2 {
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    
    /// <summary>
    /// Interaction logic for KitPreviewControl.xaml
    /// </summary>
    internal sealed partial class KitPreviewControl : UserControl {
        /// <summary>
        /// Working buffers for RecolourImage. They hold data only while a call runs and are reset
        /// to empty arrays at its end.
        /// </summary>
        private byte[] pixels = new byte[] {};
        private byte[] newPixels = new byte[] {};
        private BitmapSource newImage = null;
        
        public KitPreviewControl() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Loads Goal_Celeb_vert_{team}_{kc}.png, where string.Concat turns kc into text, and then
        /// recolours it. Any exception is swallowed, which leaves either no image or the image as
        /// far as the steps got.
        /// </summary>
        public void ShowKitPreview(string team, FMRTE_Framework.GameObjects.KitAndColours kc) {
            try {
                // Cleared first so that a failed load leaves the control blank rather than still
                // showing the previous kit.
                PreviewImage.Source = null;
                object[] parameters = new object[5];
                parameters[0] = @"pack://application:,,,/FMRTE;component/Graphics/" + "Goal_Celeb_vert_";
                parameters[1] = team;
                parameters[2] = "_";
                parameters[3] = kc;
                parameters[4] = ".png";
                BitmapImage image = new BitmapImage(new Uri(string.Concat(parameters), UriKind.Absolute));
                PreviewImage.Source = image;
                // The two lists pair by index. Pixels near (155,0,0) take the goalkeeper line
                // colour, pixels near (0,155,0) the primary colour, and pixels near (0,0,155) the
                // second primary colour.
                List<System.Windows.Media.Color> Oldcolour = new List<System.Windows.Media.Color>();
                List<System.Windows.Media.Color> Newcolour = new List<System.Windows.Media.Color>();
                Oldcolour.Add(System.Windows.Media.Color.FromRgb(155, 0, 0));
                Oldcolour.Add(System.Windows.Media.Color.FromRgb(0, 155, 0));
                Oldcolour.Add(System.Windows.Media.Color.FromRgb(0, 0, 155));
                Newcolour.Add(FMRTE_Framework.UnrealHelpers.GkLineColour(kc));
                Newcolour.Add(FMRTE_Framework.UnrealHelpers.PrimaryColour(kc));
                Newcolour.Add(FMRTE_Framework.UnrealHelpers.PrimaryColour2(kc));
                PreviewImage.Source = RecolourImage(PreviewImage.Source, Oldcolour, Newcolour, 10);
                image = null;
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Works like ShowKitPreview, but the file name ends in the number logo instead of kc's
        /// text: a logo of 3 gives Goal_Celeb_vert_{team}_3.png.
        /// </summary>
        public void ShowIndexedKitPreview(string team, int logo, FMRTE_Framework.GameObjects.KitAndColours kc) {
            try {
                PreviewImage.Source = null;
                object[] parameters = new object[5];
                parameters[0] = @"pack://application:,,,/FMRTE;component/Graphics/" + "Goal_Celeb_vert_";
                parameters[1] = team;
                parameters[2] = "_";
                parameters[3] = logo;
                parameters[4] = ".png";
                BitmapImage image = new BitmapImage(new Uri(string.Concat(parameters), UriKind.Absolute));
                PreviewImage.Source = image;
                List<System.Windows.Media.Color> Oldcolour = new List<System.Windows.Media.Color>();
                List<System.Windows.Media.Color> Newcolour = new List<System.Windows.Media.Color>();
                Oldcolour.Add(System.Windows.Media.Color.FromRgb(155, 0, 0));
                Oldcolour.Add(System.Windows.Media.Color.FromRgb(0, 155, 0));
                Oldcolour.Add(System.Windows.Media.Color.FromRgb(0, 0, 155));
                Newcolour.Add(FMRTE_Framework.UnrealHelpers.GkLineColour(kc));
                Newcolour.Add(FMRTE_Framework.UnrealHelpers.PrimaryColour(kc));
                Newcolour.Add(FMRTE_Framework.UnrealHelpers.PrimaryColour2(kc));
                PreviewImage.Source = RecolourImage(PreviewImage.Source, Oldcolour, Newcolour, 10);
                image = null;
            }
            catch (Exception) {
                // On any failure, such as no resource with that number, this retries with the
                // plain kc-based picture. That call swallows its own errors.
                ShowKitPreview(team, kc);
            }
        }

        /// <summary>
        /// Treats every four bytes as one pixel in blue, green, red, alpha order and checks each
        /// pixel against sourceColour in list order. The first colour whose red, green and blue all
        /// lie strictly within threshold of the pixel's values is replaced by the newColour entry
        /// at the same index, and alpha is kept. newColour needs at least as many entries as
        /// sourceColour.
        /// </summary>
        public ImageSource RecolourImage(ImageSource imageSource, List<Color> sourceColour, List<Color> newColour, int threshold) {
            BitmapSource convertedImage = new FormatConvertedBitmap((BitmapSource)imageSource, PixelFormats.Bgra32, null, 0);
            convertedImage.Freeze();
            int size = convertedImage.PixelWidth * convertedImage.PixelHeight * convertedImage.Format.BitsPerPixel;
            pixels = new byte[size];

            try {
                // A copy failure is only reported in a message box. The loop then runs over the
                // buffer, which stays zero-filled wherever nothing was copied.
                convertedImage.CopyPixels(pixels, convertedImage.PixelWidth * convertedImage.Format.BitsPerPixel, 0);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }

            for (int i = 0; i < size; i += 4) {
                byte R = pixels[i + 2];
                byte G = pixels[i + 1];
                byte B = pixels[i];

                //This block of code compares the pixel (in BGRA format) to the source colour.

                for (int c = 0; c < sourceColour.Count; c++) {
                    Color s = sourceColour[c];
                    Color n = newColour[c];
                    // The bounds are exclusive. With threshold 10 and a marker channel of 155, a
                    // channel matches from 146 to 164, while a marker channel of 0 matches only 0
                    // to 9. For example, red 150, green 3 and blue 0 match the first marker.
                    if ((B > s.B - threshold && B < s.B + threshold))
                        if ((G > s.G - threshold && G < s.G + threshold))
                            if ((R > s.R - threshold && R < s.R + threshold)) {
                                pixels[i + 2] = n.R;
                                pixels[i + 1] = n.G;
                                pixels[i] = n.B;
                                // Stopping at the first match means a pixel is recoloured at most
                                // once, even if its new colour lies near a later marker.
                                break;
                            }
                }
            }

            newPixels = new byte[size];
            pixels.CopyTo(newPixels, 0);
            // Built from the modified pixels as Bgra32, at the source's size and resolution.
            newImage = BitmapSource.Create(convertedImage.PixelWidth, convertedImage.PixelHeight, 
                                                            convertedImage.DpiX, convertedImage.DpiY,
                                                            PixelFormats.Bgra32, null,
                                                            pixels, convertedImage.PixelWidth * convertedImage.Format.BitsPerPixel);

            imageSource = newImage;
            // Frozen so the returned bitmap cannot change and can be used from other threads.
            newImage.Freeze();
            convertedImage = null;
            newImage = null;
            pixels = new byte[] { };
            newPixels = new byte[] { };
            imageSource.Freeze();
            return imageSource;
        }

        internal void ShowKitPreviewIfSupported(string team, FMRTE_Framework.GameObjects.KitAndColours kc) {
            try {
                // Loads and recolours only when AreDifferentBaseObjects reports kc and
                // NoBaseObject.Value as different. Otherwise the current picture is left as it
                // is.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(kc, NoBaseObject.Value)) {
                    PreviewImage.Source = null;
                    object[] parameters = new object[5];
                    parameters[0] = @"pack://application:,,,/FMRTE;component/Graphics/" + "Goal_Celeb_vert_";
                    parameters[1] = team;
                    parameters[2] = "_";
                    parameters[3] = kc;
                    parameters[4] = ".png";
                    BitmapImage image = new BitmapImage(new Uri(string.Concat(parameters), UriKind.Absolute));
                    PreviewImage.Source = image;
                    List<System.Windows.Media.Color> Oldcolour = new List<System.Windows.Media.Color>();
                    List<System.Windows.Media.Color> Newcolour = new List<System.Windows.Media.Color>();
                    Oldcolour.Add(System.Windows.Media.Color.FromRgb(155, 0, 0));
                    Oldcolour.Add(System.Windows.Media.Color.FromRgb(0, 155, 0));
                    Oldcolour.Add(System.Windows.Media.Color.FromRgb(0, 0, 155));
                    Newcolour.Add(FMRTE_Framework.UnrealHelpers.GkLineColour(kc));
                    Newcolour.Add(FMRTE_Framework.UnrealHelpers.PrimaryColour(kc));
                    Newcolour.Add(FMRTE_Framework.UnrealHelpers.PrimaryColour2(kc));
                    PreviewImage.Source = RecolourImage(PreviewImage.Source, Oldcolour, Newcolour, 10);
                    image = null;
                }
            }
            catch (Exception) {
            }
        }
    }
}
