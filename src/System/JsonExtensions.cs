/*
 * Adds a Uri extension that downloads UTF-8 text with one header set, passes it to
 * DynamicJsonFromText.InvokeStub and casts the result to DynamicJson.
 */
using System.Net;
using System.Text;
using App2;

namespace System
{
    public static class JsonExtensions
    {
        public static DynamicJson GetDynamicJsonObject(this Uri uri)
        {
            using (WebClient json = new WebClient())
            {
                json.Encoding = Encoding.UTF8;
                json.Headers[StringTable.Get(51709)] = StringTable.Get(51730);

                return (DynamicJson)DynamicJsonFromText.InvokeStub(json.DownloadString(uri.ToString()));
            }
        }
    }
}
