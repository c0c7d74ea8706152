/*
 * Holders of the main window. The icon holders take the icon kind of a tab it builds; the
 * project has none of the tabs' icon art and nothing reads the kind, so it is not kept. The casters turn the objects its Connect is given
 * (and the sources of its menu clicks) into the element types; a wrong type throws
 * InvalidCastException. The save holder has the page the main window shows write its edits back
 * and notes the change for the next backup.
 */
namespace App2
{
    internal sealed class TabIconSink
    {
        internal static void Invoke(FileTabItem tab, FileTabItem.IconKind kind)
        {
        }

        internal static void SetIcon(FileTabItem tab, FileTabItem.IconKind kind) => Invoke(tab, kind);

        internal static void ApplyIcon(FileTabItem tab, FileTabItem.IconKind kind) => Invoke(tab, kind);
    }

    internal sealed class TabIconRelay
    {
        internal static void Invoke(FileTabItem tab, FileTabItem.IconKind kind) => TabIconSink.Invoke(tab, kind);

        internal static void SetKind(FileTabItem tab, FileTabItem.TabKind kind)
        {
        }

        internal static void ApplyIcon(FileTabItem tab, FileTabItem.IconKind kind) => Invoke(tab, kind);
    }

    internal sealed class ResetHelper
    {
        internal static void Reset(ref Point2 point)
        {
            point = new Point2();
        }
    }

    internal sealed class GridCaster
    {
        internal static System.Windows.Controls.Grid CastTo(object value) => (System.Windows.Controls.Grid)value;
    }

    internal sealed class BorderCaster
    {
        internal static System.Windows.Controls.Border ToBorder(object value) => (System.Windows.Controls.Border)value;
    }

    internal sealed class StackPanelCaster
    {
        internal static System.Windows.Controls.StackPanel CastTo(object value) => (System.Windows.Controls.StackPanel)value;
    }

    internal sealed class ImageCastStrict
    {
        internal static System.Windows.Controls.Image ToImage(object value) => (System.Windows.Controls.Image)value;
    }

    internal sealed class CanvasCaster
    {
        internal static System.Windows.Controls.Canvas Cast(object value) => (System.Windows.Controls.Canvas)value;
    }

    internal sealed class LabelCaster
    {
        internal static System.Windows.Controls.Label ToLabel(object value) => (System.Windows.Controls.Label)value;
    }

    internal sealed class CastHelperI
    {
        internal static System.Windows.Controls.StackPanel Cast(object value) => (System.Windows.Controls.StackPanel)value;
    }

    internal sealed class ScoreboardViewCaster
    {
        internal static ScoreboardView CastToScoreboardView(object value) => (ScoreboardView)value;
    }

    internal sealed class MenuItemCaster
    {
        internal static System.Windows.Controls.MenuItem ToMenuItem(object value) => (System.Windows.Controls.MenuItem)value;
    }

    internal sealed class PopupCaster
    {
        internal static System.Windows.Controls.Primitives.Popup ToPopup(object value) => (System.Windows.Controls.Primitives.Popup)value;
    }

    internal sealed class TextBoxCast
    {
        internal static System.Windows.Controls.TextBox Cast(object value) => (System.Windows.Controls.TextBox)value;
    }

    internal sealed class TabControlCast
    {
        internal static System.Windows.Controls.TabControl ToTabControl(object value) => (System.Windows.Controls.TabControl)value;
    }

    internal sealed class SliderCaster
    {
        internal static System.Windows.Controls.Slider CastToSlider(object value) => (System.Windows.Controls.Slider)value;
    }

    internal sealed class CastToCb0d3003Caster
    {
        internal static MainWindow4 Cast(object value) => (MainWindow4)value;
    }

    /// <summary>
    /// Where a pop-up is taken off when it closes or hides; nothing keeps the pop-ups held open,
    /// so there is nothing to take it off.
    /// </summary>
    internal sealed class PopupCloseHook
    {
        internal static void Remove(System.Windows.Window window)
        {
        }
    }

    internal sealed class ConfirmDialogInitializer
    {
        /// <summary>
        /// Builds the dialog from its markup.
        /// </summary>
        internal static void Create(ConfirmDialog dialog)
        {
            dialog.InitializeComponent();
        }
    }

    internal sealed partial class MainWindow4
    {
        private static class SaveButtonHandler
        {
            /// <summary>
            /// The save button: the page shown in the main window (SelectedPageResolver) writes its edits
            /// back, the text it gives goes to the window's status label, and the change is noted
            /// for the next backup, titled by the page's screen (SetBackupTitle).
            /// </summary>
            internal static void Marker(MainWindow4 window, object sender, System.Windows.RoutedEventArgs e)
            {
                PageBase page = SelectedPageResolver.Resolve(window);
                if (page != null)
                {
                    window.TertiaryLabel.Content = page.save();
                    window.SetBackupTitle();
                }
            }
        }
    }
}
