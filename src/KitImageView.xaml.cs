/*
 * Loads a kit template image from the Shirts folder beside the executable and shows it in
 * KitImage. It then replaces pixels close to the template colours with colours that MixColor
 * derives from the given KitAndColours. All three Show methods build the same pair of lists,
 * FromColor and ToColor, and pass the currently shown source to RecolourImage. RecolourImage
 * copies the pixels into a byte buffer, rewrites them in place and returns a new frozen Bgra32
 * bitmap. Each step assigns KitImage.Source as it goes, so a failure part way leaves the last
 * picture that succeeded: the pitch, then the plain kit, then the recoloured kit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using FMRTE_Video.Shirt;
using FMRTE_Bll;
using FMRTE_Dal;
using FMRTE_Dal.DataSets;
using FMRTE_Bll.Helpers;
using FMRTE_Dal.PlayerDataTableAdapters;
using FMRTE_Dal.CompetitionTableAdapters;
using FMRTE_Bll.BusinessObject;
using FMRTE_Framework.Collection;
using EasyPipes;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Interaction logic for the kit image view
    /// </summary>
    internal sealed partial class KitImageView : UserControl
    {
        /// <summary>
        /// Pixel buffer for the current RecolourImage call; it and the two fields below are set
        /// back to null before that method returns, so nothing is held between calls.
        /// </summary>
        byte[] ImageBuffer;
        byte[] newImageBuffer;
        BitmapSource newSource;
        public KitImageView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Any exception is swallowed, so the caller gets no signal and the view keeps whichever
        /// source was assigned last.
        /// </summary>
        public void ShowKitImage(string filename, KitAndColours KitandColour)
        {
            try
            {
                string filerec;
                // The pitch picture is shown first so the view still has an image if the kit file
                // on the next lines cannot be loaded.
                KitImage.Source = new ImageSourceConverter().ConvertFromString("pack://Application:,,,/Images/pitch.jpg") as ImageSource;
                filerec = System.AppDomain.CurrentDomain.BaseDirectory + "Shirts\\" + filename;
                BitmapImage BG = new BitmapImage(new Uri(filerec));
                KitImage.Source = BG;
                // The lists are paired by index: the shirt colour replaces the first template
                // colour, and the shorts and socks colours follow in that order.
                List<Color> FromColor = new List<Color>();
                List<Color> ToColor = new List<Color>();
                FromColor.Add(Color.FromRgb(Convert.ToByte(254), Convert.ToByte(53), Convert.ToByte(175)));
                FromColor.Add(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(255)));
                FromColor.Add(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(255)));
                ToColor.Add(MixColor.ColorMatching((KitandColour)));
                ToColor.Add(MixColor.ColorMatchingShort((KitandColour)));
                ToColor.Add(MixColor.ColorMatchingSocks((KitandColour)));
                KitImage.Source = RecolourImage(KitImage.Source, FromColor, ToColor, 128);
                BG = new BitmapImage();
            }
            catch (Exception e)
            {

            }
        }
        public void ShowKitImageWithIndex(string filename, int colourNo, KitAndColours KitandColour)
        {
            try
            {
                string filerec;
                KitImage.Source = new ImageSourceConverter().ConvertFromString("pack://Application:,,,/Images/pitch.jpg") as ImageSource;
                filerec = System.AppDomain.CurrentDomain.BaseDirectory + "Shirts\\" + filename;
                BitmapImage BG = new BitmapImage(new Uri(filerec));
                KitImage.Source = BG;
                List<Color> FromColor = new List<Color>();
                List<Color> ToColor = new List<Color>();
                FromColor.Add(Color.FromRgb(Convert.ToByte(254), Convert.ToByte(53), Convert.ToByte(175)));
                FromColor.Add(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(255)));
                FromColor.Add(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(255)));
                ToColor.Add(MixColor.ColorMatching((KitandColour)));
                ToColor.Add(MixColor.ColorMatchingShort((KitandColour)));
                ToColor.Add(MixColor.ColorMatchingSocks((KitandColour)));
                KitImage.Source = RecolourImage(KitImage.Source, FromColor, ToColor, 128);
                BG = new BitmapImage();
            }
            catch (Exception e)
            {
                // On any failure the same load and recolour is run once more through ShowKitImage,
                // whose own errors are swallowed.
                ShowKitImage(filename, KitandColour);
            }
        }
        public ImageSource RecolourImage(ImageSource InImage, List<Color> FromColor, List<Color> ToColor, int GlTolerance)
        {
            BitmapSource bitmapsource = (BitmapSource)InImage;
            bitmapsource.Freeze();
            bitmapsource = new FormatConvertedBitmap(bitmapsource, PixelFormats.Bgra32, null, 0);
            bitmapsource.Freeze();
            // The stride passed to CopyPixels and Create below is PixelWidth times BitsPerPixel,
            // the same factor used here, so the buffer length equals stride times height.
            int length = bitmapsource.PixelWidth * bitmapsource.PixelHeight * bitmapsource.Format.BitsPerPixel;
            ImageBuffer = new byte[length];
            try { bitmapsource.CopyPixels(ImageBuffer, bitmapsource.PixelWidth * bitmapsource.Format.BitsPerPixel, 0); }
            catch (Exception ex)
            {
                // The error is only reported, and the loop below still runs over the buffer as it
                // was allocated.
                MessageBoxResult result = MessageBox.Show(ex.Message);

            }
            //Replace image colours with the user specified ones ...
            for (int i = 0; i < length; i = i + 4)
            {
                // Each 4-byte group is read as blue, green and red at offsets 0, 1 and 2, the
                // Bgra32 order used when the result is created; the byte at offset 3 is never
                // changed.
                byte R = ImageBuffer[i + 2];
                byte G = ImageBuffer[i + 1];
                byte B = ImageBuffer[i];
                // Entries are tried in list order and the break stops at the first match, so when
                // two FromColor entries are equal, the earlier entry's ToColor is the one applied.
                for (int j = 0; j < FromColor.Count; j++)
                {
                    Color orgCol = FromColor[j];
                    Color newCol = ToColor[j];
                    // Each channel must lie strictly within GlTolerance of the template. With 128
                    // and a template value of 255, a channel matches from 128 to 255; with a value
                    // of 53 it matches from 0 to 180.
                    if (B > orgCol.B - GlTolerance && B < orgCol.B + GlTolerance)
                        if (G > orgCol.G - GlTolerance && G < orgCol.G + GlTolerance)
                            if (R > orgCol.R - GlTolerance && R < orgCol.R + GlTolerance)
                            {
                                ImageBuffer[i + 2] = newCol.R;
                                ImageBuffer[i + 1] = newCol.G;
                                ImageBuffer[i] = newCol.B;
                                break;
                            }
                }
            }
            newImageBuffer = new byte[length];
            ImageBuffer.CopyTo(newImageBuffer, 0);
            // The result is always declared Bgra32, whatever the source format, and is built from
            // ImageBuffer with the same stride used for the copy.
            newSource = BitmapSource.Create(bitmapsource.PixelWidth, bitmapsource.PixelHeight, bitmapsource.DpiX, bitmapsource.DpiY, PixelFormats.Bgra32, null, ImageBuffer, bitmapsource.PixelWidth * bitmapsource.Format.BitsPerPixel);
            InImage = newSource;
            // Freezing makes the returned image read-only, which WPF requires before a Freezable
            // is used from another thread.
            newSource.Freeze();
            bitmapsource = null;
            newSource = null;
            ImageBuffer = null;
            newImageBuffer = null;
            InImage.Freeze();
            return InImage;
        }
        public void ShowConditionalKitImage(string filename, KitAndColours KitandColour)
        {
            try
            {
                string filerec;
                // With a null kit nothing is changed, so the previously shown picture stays.
                if (KitandColour != null)
                {
                    KitImage.Source = new ImageSourceConverter().ConvertFromString("pack://Application:,,,/Images/pitch.jpg") as ImageSource;
                    filerec = System.AppDomain.CurrentDomain.BaseDirectory + "Shirts\\" + filename;
                    BitmapImage BG = new BitmapImage(new Uri(filerec));
                    KitImage.Source = BG;
                    List<Color> FromColor = new List<Color>();
                    List<Color> ToColor = new List<Color>();
                    FromColor.Add(Color.FromRgb(Convert.ToByte(254), Convert.ToByte(53), Convert.ToByte(175)));
                    FromColor.Add(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(255)));
                    FromColor.Add(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(255)));
                    ToColor.Add(MixColor.ColorMatching((KitandColour)));
                    ToColor.Add(MixColor.ColorMatchingShort((KitandColour)));
                    ToColor.Add(MixColor.ColorMatchingSocks((KitandColour)));
                    KitImage.Source = RecolourImage(KitImage.Source, FromColor, ToColor, 128);
                    BG = new BitmapImage();
                }
            }
            catch (Exception e)
            {

            }
        }
    }
}
