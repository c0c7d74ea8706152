/*
 * Parses XML from a string or a stream into an XDocument, converts its root with ConvertElement
 * and returns what DynamicJsonObjectFactory.InvokeStub makes of it.
 */
using System.Dynamic;
using System.IO;
using System.Xml.Linq;
using App2;

namespace App2
{
    public sealed partial class DynamicXml
    {
        // Methods

        public DynamicXml()
        {

        }

        public static object GetDynamicJsonObject(string xmlString)
        {
            // Malformed or empty XML makes XDocument.Load throw.
            var document = XDocument.Load(new StringReader(xmlString));

            return
                DynamicJsonObjectFactory.InvokeStub(ConvertElement(document.Root));
        }

        public static object GetDynamicJsonObject(Stream xmlStream)
        {
            var document = XDocument.Load(xmlStream);

            return
                DynamicJsonObjectFactory.InvokeStub(ConvertElement(document.Root));
        }
    }
}
