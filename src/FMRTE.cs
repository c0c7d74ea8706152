/*
 * Holds a settings tree in which each node is a text value, an array of nodes or named child
 * nodes, along with an error type tagged with the name of its cause. Parse passes text to a helper
 * and turns its ArgumentException into a ConfigException. The readers test or convert a node's
 * text, and Serialize walks the tree recursively into one StringBuilder, indenting each named
 * child by its depth.
 */
#pragma warning disable 1591

namespace App2
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    

    /// <summary>
    /// An exception that carries the name of the error type that caused it.
    /// </summary>
    sealed class ConfigException : Exception
    {
        /// <summary>
        /// Hidden from debugger variable windows; it is set and read only through the Type
        /// property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Type;

        internal ConfigException(string Type, string Message) : base(Message)
        {
            this.Type = Type;
        }

        internal ConfigException()
        { 
        }

        internal string Type { get => _Type; set => _Type = value; }

        /// <summary>
        /// Puts the type name in front of the base text, for example "ArgumentException: " followed
        /// by the message and stack details.
        /// </summary>
        public override string ToString()
        {
            var type = Type;
            var mssg = base.ToString();
            return type + ": " + mssg;
        }
    }

    /// <summary>
    /// A node that holds a single value, an array of nodes or named child nodes.
    /// </summary>
    sealed partial class ConfigNode
    {
        private string _Value;
        private ConfigNode[] _Items;
        private Dictionary<string, ConfigNode> _RecordItems;

        private ConfigNode()
        {
        }

        /// <summary>
        /// Only ArgumentException is translated; any other exception from the helper passes through
        /// unchanged.
        /// </summary>
        internal static DynamicJson Parse(string text)
        {
            DynamicJson result;
            try
            {
                result = (DynamicJson)DynamicJsonFromText.InvokeStub(text);
            }
            catch (ArgumentException)
            {
                throw new ConfigException(nameof(ArgumentException), "Cannot assign value to ConfigNode. Only values allowed are: String and Array containing strings");
            }
            return result;
        }

        /// <summary>
        /// False for null text or text that is not a whole number in the long range. Test this
        /// before AsLong, which throws on such text and returns 0 for null.
        /// </summary>
        internal bool IsInteger
        {
            get
            {
                long n;
                return long.TryParse(_Value, out n);
            }
        }

        internal bool IsBoolean
        {
            get
            {
                bool b;
                return bool.TryParse(_Value, out b);
            }
        }

        /// <summary>
        /// These return the node's own dictionary and array, not copies, so changes made through
        /// them alter the tree.
        /// </summary>
        internal Dictionary<string, ConfigNode> Children { get => _RecordItems; }
        internal ConfigNode[] Items { get => _Items; }

        internal bool IsRecord { get => _RecordItems != null; }
        internal bool IsArray { get => _Items != null; }

        internal string Text { get => _Value; }

        internal Int64 AsLong { get => Convert.ToInt64(_Value); }
        internal Boolean AsBool { get => Convert.ToBoolean(_Value); }

        /// <summary>
        /// Gets a <see cref="string"/> value that represents the serialized version of the current
        /// <see cref="ConfigNode"/> instance.
        /// </summary>
        internal string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            ConfigNode.Serialize(this, sb, 0);
            return sb.ToString();
        }

        /// <summary>
        /// A record's body starts on a new line with its children one level deeper, while array
        /// items stay at the caller's depth and each ends its own line.
        /// </summary>
        private static void Serialize(ConfigNode rec, StringBuilder ss, int d)
        {
            if (rec.IsRecord)
            {
                // Record composed of name value pairs.
                ss.AppendLine();
                SerializeChildren(rec, ss, d + 1);

            }
            else if (rec.IsArray)
            {
                // Array
                foreach (var p in rec.Items)
                {
                    Serialize(p, ss, d);
                    ss.AppendLine();
                }
            }
            else
            {
                // single value  

                ss.Append(rec.Text);
            }

        }

        private static void SerializeChildren(ConfigNode rec, StringBuilder ss, int d)
        {
           
            foreach (KeyValuePair<string, ConfigNode> item in rec.Children)
            {
                // Character 9 is a tab, so depth 1 gives four tabs and a record nested under it
                // gets eight.
                ss.Append((char)9, d * 4);
                ss.Append(item.Key);
                ss.Append(" :: ");
                Serialize(item.Value, ss, d);
                ss.AppendLine();

            }
        }
    }
}
#pragma warning restore 1591
