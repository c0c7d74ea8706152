/*
 * Stores a trigger kind and a change type as two freely settable properties.
 */
using FMRTE_GUI.Pages;

namespace App2
{
    /// <summary>
    /// Pairs a trigger kind with the kind of value change that fires it.
    /// </summary>
    internal sealed class NotificationCriteria
    {
        public NotificationManager.AttributeTriggerKind TriggerKind { get; set; }

        /// <summary>
        /// Nothing here checks this against TriggerKind, so any pairing can be stored.
        /// </summary>
        public NotificationManager.ValueChangeType ChangeType { get; set; }
    }
}
