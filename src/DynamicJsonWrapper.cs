/*
 * Wraps a value parsed by Json.NET, or a ready JObject, in a DynamicObject for dynamic access; the
 * private constructor means instances come only from the GetDynamicJsonObject factories. The
 * object is also its own enumerator over one shared _position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace App2
{
    public sealed partial class DynamicJson : DynamicObject, IEnumerable, IEnumerator
    {
        private object _value;
        
        private int _position = IntConstants.Get(63504);

        private DynamicJson(object value)
        {
            this._value = value;
        }

        public static object GetDynamicJsonObject(byte[] buf)
        {
            // Bytes given without an encoding are passed on with UTF-8 as the encoding.
            return DynamicJsonFromBytes.InvokeStub(buf, System.Text.Encoding.UTF8);
        }

        public static object GetDynamicJsonObject(byte[] buf, System.Text.Encoding encoding)
        {
            return DynamicJsonFromText.InvokeStub(encoding.GetString(buf));
        }

        public static object GetDynamicJsonObject(string json) 
        {
            object parsed = JsonConvert.DeserializeObject(json);
            
            return new DynamicJson(parsed);
        }

        internal static object GetDynamicJsonObject(JObject jObj)
        {
            return new DynamicJson(jObj);
        }

        private object ParseValue(object value)
        {
            // Leaf text is tried as int, then DateTime, then double (current culture), else kept
            // as a string, so text parsing as both date and number comes back as DateTime; "42"
            // gives int 42, "abc" stays text.
            string text = JValueCaster.Cast(value).ToString();
            int intValue;
            if (int.TryParse(text, out intValue))
                return intValue;
            double doubleValue;
            DateTime dateValue;
            if (DateTime.TryParse(text, out dateValue))
                return dateValue;
            if (double.TryParse(text, out doubleValue))
                return doubleValue;
            return text;
        }

        public override string ToString()
        {
            return this._value.ToString();
        }

        /// <summary>
        /// A member of a JSON object comes back as a wrapped object or array, or as a parsed leaf.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            JObject obj = this._value as JObject;
            if (obj == null || !obj.TryGetValue(binder.Name, out JToken token))
                return false;
            result = this.Wrap(token);
            return true;
        }

        private object Wrap(JToken token)
        {
            if (token is JObject || token is JArray)
                return new DynamicJson(token);
            return ParseValue(token);
        }

        public object Current
        {
            get { return this.Wrap(((JArray)this._value)[this._position]); }
        }

        public bool MoveNext()
        {
            JArray array = this._value as JArray;
            this._position++;
            return array != null && this._position < array.Count;
        }

        public void Reset()
        {
            this._position = IntConstants.Get(63484);
        }

        public IEnumerator GetEnumerator()
        {
            // Each call resets the shared cursor and returns this same object, so two enumerations
            // at once move one position.
            this._position = IntConstants.Get(63484);

            return this;
        }
    }
}
