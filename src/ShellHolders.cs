/*
 * Holders the main window calls to set the icon kind of a tab it builds. Each sets the kind on the
 * tab itself, so the tab carries it from then on.
 */
namespace App2
{
    internal sealed class InstanceHolder32
    {
        internal static void Invoke(FileTabItem tab, FileTabItem.IconKind kind)
        {
            tab.Kind = kind;
        }

        internal static void SetIcon(FileTabItem tab, FileTabItem.IconKind kind)
        {
            Invoke(tab, kind);
        }

        internal static void ApplyIcon(FileTabItem tab, FileTabItem.IconKind kind)
        {
            Invoke(tab, kind);
        }
    }

    internal sealed class NectarAnchor
    {
        internal static void Invoke(FileTabItem tab, FileTabItem.IconKind kind)
        {
            tab.Kind = kind;
        }

        internal static void SetKind(FileTabItem tab, FileTabItem.IconKind kind)
        {
            Invoke(tab, kind);
        }

        internal static void ApplyIcon(FileTabItem tab, FileTabItem.IconKind kind)
        {
            Invoke(tab, kind);
        }
    }

    internal sealed class ResetHelper
    {
        internal static void Reset(ref Point2 point)
        {
            point = new Point2();
        }
    }
}
