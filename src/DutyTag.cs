/*
 * Pairs a player attribute name with a key flag, taken from the caller or, when omitted, from a
 * stored integer setting.
 */
namespace App2
{
    sealed class DutyTag
    {
        internal DutyTag(string name)
        {
            Name = name;
            // Any nonzero stored value marks the tag key; it is read once here, so later changes
            // to the setting leave existing tags unchanged.
            KeyAttribute = IntConstants.Get(36660) != 0;
        }

        internal DutyTag(string name, bool keyAttribute)
        {
            Name = name;
            KeyAttribute = keyAttribute;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string name;

        internal string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool keyAttribute;

        internal bool KeyAttribute
        {
            get
            {
                return keyAttribute;
            }

            set
            {
                keyAttribute = value;
            }
        }
    }
}
