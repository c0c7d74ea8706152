/*
 * Pairs a linked club with its affiliation kind and builds a badge image for the list to display.
 * The constructor stores its inputs, then points a BitmapImage at a web address made from a folder
 * name and the encoded club image name. Flag exposes that image source. Image-building errors are
 * swallowed, while other errors are reported and logged.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using FMRTE_Framework.GameObjects;
using FMRTE_GUI.Pages;

namespace App2 {

    internal sealed class AffiliationFlag {

        private Affiliation affiliation;
        private AffType type;
        private Club team;
        private System.Windows.Controls.Image flagImage;

        public AffiliationFlag(Affiliation affiliation, AffType type, Club team) {
            try {
                this.affiliation = affiliation;
                this.type = type;
                this.team = team;
                // Catching image errors here keeps the entry usable with its stored club and type
                // even when no badge is available.
                try {
                    flagImage = new System.Windows.Controls.Image();
                    BitmapImage a = new BitmapImage();
                    a.BeginInit();
                    BitmapImage e = a;
                    // WPF requires UriSource to be set between BeginInit and EndInit.
                    e.UriSource = new Uri("http://www.fminside.net/media/img/teams/" + SkinNameAndGameFileVersionReader.GetImagesFolder() + "/" + RecordIdAndUriEscaper.EncodePath(ClubImageName.GetImageName(team)) + ".png", UriKind.Absolute);
                    a.EndInit();
                    flagImage.Source = a;
                } catch (Exception) {
                }
            } catch (Exception ex) {
                MainWindow4.ReportException(ex, ex.Message, "ERR3");
                MainWindow4.LogError(ex);
            }
        }

        public Club Team {
            get {
                return team;
            }
            set {
                team = value;
            }
        }

        public AffType Type {
            get {
                return type;
            }
            set {
                type = value;
            }
        }

        public ImageSource Flag {
            get {
                return flagImage.Source;
            }
            // Assigning a new source changes the displayed badge without rebuilding the entry.
            set {
                flagImage.Source = value;
            }
        }

    }
}
