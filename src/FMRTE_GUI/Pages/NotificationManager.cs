/*
 * The kinds that a notification subscription is made of: what is watched (a player, staff member,
 * club, tournaments or wonderkids), how a watched value must change to fire, and the trigger kind
 * that the attribute-trigger page lists. Subscriptions store these by name in their XML.
 */
// Callers name these kinds both as NotificationManager.X and, through a using of the namespace,
// as X; the alias gives the first name wherever only FMRTE_GUI.Pages is used.
global using NotificationManager = FMRTE_GUI.Pages.NotificationManager;

namespace FMRTE_GUI.Pages.NotificationManager
{
    public enum SubscrivedEventType
    {
        None,
        Unknow,
        Player,
        Staff,
        Club,
        PlayerChanges,
        StaffChanges,
        ClubChanges,
        Tournaments,
        Wonderkids
    }

    public enum ValueChangeType
    {
        Equal,
        GreaterThan,
        LesserThan,
        Increment,
        HasChanged,
        HasIncreased,
        HasDecreased
    }

    /// <summary>
    /// No caller names a member; the attribute-trigger page lists whatever values it holds.
    /// A watch's default kind is None: a subscription's XML stores the kind by name, and an
    /// enum without members can't be written at all.
    /// </summary>
    public enum AttributeTriggerKind
    {
        None
    }
}
