// Stand-in for the JSON reading library's node; a missing key or index reads as "", 0, false and Count 0.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode : IEnumerable<JSONNode>
    {
        static readonly JSONNode Missing = new JSONNode(default(JsonElement));

        readonly JsonElement element;

        internal JSONNode(JsonElement element)
        {
            this.element = element;
        }

        JsonValueKind Kind { get { return element.ValueKind; } }

        /// <summary>
        /// Nodes in this stub are read-only, with no indexer setters, whereas in SimpleJSON
        /// assigning through a missing key adds it.
        /// </summary>
        public JSONNode this[string key]
        {
            get
            {
                JsonElement child;
                if (Kind == JsonValueKind.Object && element.TryGetProperty(key, out child))
                {
                    return new JSONNode(child);
                }
                return Missing;
            }
        }

        public JSONNode this[int index]
        {
            get
            {
                if (Kind == JsonValueKind.Array && index >= 0 && index < element.GetArrayLength())
                {
                    return new JSONNode(element[index]);
                }
                return Missing;
            }
        }

        public string Value
        {
            get
            {
                switch (Kind)
                {
                    case JsonValueKind.String:
                        return element.GetString();
                    case JsonValueKind.Number:
                    case JsonValueKind.True:
                    case JsonValueKind.False:
                        return element.GetRawText();
                    default:
                        return "";
                }
            }
        }

        public int AsInt { get { return (int)AsDouble; } }

        /// <summary>
        /// Only "true" or "false", in any case, give a value here, so "1" or "yes" read as false;
        /// SimpleJSON's AsBool falls back to true for any other non-empty value.
        /// </summary>
        public bool AsBool
        {
            get
            {
                bool b;
                return bool.TryParse(Value, out b) && b;
            }
        }

        double AsDouble
        {
            get
            {
                double d;
                return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
        }

        public int Count
        {
            get
            {
                switch (Kind)
                {
                    case JsonValueKind.Array:
                        return element.GetArrayLength();
                    case JsonValueKind.Object:
                        return element.EnumerateObject().Count();
                    default:
                        return 0;
                }
            }
        }

        public IEnumerator<JSONNode> GetEnumerator()
        {
            if (Kind == JsonValueKind.Array)
            {
                return element.EnumerateArray().Select(e => new JSONNode(e)).GetEnumerator();
            }
            if (Kind == JsonValueKind.Object)
            {
                return element.EnumerateObject().Select(p => new JSONNode(p.Value)).GetEnumerator();
            }
            return Enumerable.Empty<JSONNode>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
