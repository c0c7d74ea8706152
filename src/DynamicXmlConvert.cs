/*
 * The conversion DynamicXml hands its root element to: the element as JSON text, through
 * Newtonsoft's XML conversion, ready for the dynamic JSON reader.
 */
using System.Xml.Linq;
using Newtonsoft.Json;

namespace App2
{
    public sealed partial class DynamicXml
    {
        private static string ConvertElement(XElement element) => JsonConvert.SerializeXNode(element);
    }
}
