/*
 * Builds HTTP calls to the online service. The public Get and Post overloads all pass to
 * SendRequest, which resolves the path, adds the stored token to the values and calls
 * DownloadString. DownloadString sends the values as a query string for GET or a form body for
 * POST and returns the reply text, which SendRequest parses into a dynamic JSON object.
 */
namespace App2
{
    using System;
    using System.IO;
    using System.Net;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Collections.Generic;

    internal sealed partial class ApiClient
    {
        internal ApiClient()
            : this(null)
        {
        }

        /// <summary>
        /// A null or empty token means no token value is added to requests.
        /// </summary>
        internal ApiClient(string accessToken)
        {
            this.AccessToken = accessToken;
        }

        internal DynamicJson Get(string url)
        {
            return SendRequest(url, StatusKind.GET, null);
        }

        internal DynamicJson Get(string url, Dictionary<string, string> values)
        {
            return SendRequest(url, StatusKind.GET, values);
        }

        internal DynamicJson Post(string url)
        {
            return SendRequest(url, StatusKind.POST, null);
        }

        internal DynamicJson Post(string url, Dictionary<string, string> values)
        {
            return SendRequest(url, StatusKind.POST, values);
        }

        internal string AccessToken { get; set; }

        #region Private Methods

        private DynamicJson SendRequest(string url, StatusKind method, Dictionary<string, string> values)
        {
            var baseUrl = new Uri(URLs.BaseURL);
            // A relative path is resolved against the base address, and an absolute one replaces
            // it.
            var idNEurl = new Uri(baseUrl, url);

            if (values == null) values = new Dictionary<string, string>();
            // When the caller passes a dictionary, the token is written into that same instance
            // and stays there after the call.
            if (string.IsNullOrEmpty(this.AccessToken) == false) values[ACCESSTOKEN] = this.AccessToken;

            dynamic responseJSON = ConfigNode.Parse(DownloadString(idNEurl, method, values));

            return responseJSON;
        }

        private string DownloadString(Uri uri, StatusKind method, Dictionary<string, string> values)
        {
            // The callback is process-wide, so it governs every HTTPS request in the application.
            // It accepts a certificate only when there are no policy errors and its subject
            // contains the fixed service host name.
            ServicePointManager.ServerCertificateValidationCallback =
                delegate(Object obj, X509Certificate cert, X509Chain chai, System.Net.Security.SslPolicyErrors errors)
                {
                    return errors == System.Net.Security.SslPolicyErrors.None && cert.Subject.Contains("service-host.example");
                };

            // Only GET puts the values in the URL, and an empty set leaves the URL untouched.
            if (values != null && values.Keys.Count > 0 && method == StatusKind.GET) uri = new Uri(uri.ToString() + createDataString(values, true));

            var request = System.Net.WebRequest.Create(uri) as HttpWebRequest;
            request.Method = method.ToString();

            if (method == StatusKind.POST)
            {
                // Keys and values are escaped, and ContentLength is set from the byte count before
                // the body is written.
                var content = createDataString(values, false);
                var encoding = new ASCIIEncoding();
                var postBytes = encoding.GetBytes(content);

                request.ContentType = CONTENTTYPE;
                request.ContentLength = postBytes.Length;

                // Failures while opening or writing the body happen outside the try below, so they
                // are not wrapped.
                var newStream = request.GetRequestStream();
                newStream.Write(postBytes, 0, postBytes.Length);
                newStream.Close();
            }

            try
            {
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var strData = reader.ReadToEnd();
                    return strData;
                }
            }
            catch (WebException wex)
            {
                // A WebException, which HttpWebRequest also throws for HTTP error statuses, is
                // rethrown as ConfigException with its message.
                throw new ConfigException(ERRORMSG, wex.Message);
            }
        }

        private string createDataString(Dictionary<string, string> values, bool isquerystring)
        {
            var strbData = new StringBuilder();
            if (isquerystring) strbData.Append(QUESTIONMARK);

            foreach (var item in values)
            {
                strbData.Append(UrlEscaper.Escape(item.Key));
                strbData.Append(EQUAL);
                strbData.Append(UrlEscaper.Escape(item.Value));
                strbData.Append(STRAMPERSAND);
            }

            // Each pair ends with a separator, so the last character is removed.
            if (strbData.Length > 0) strbData.Remove(strbData.Length - 1, 1);
            return strbData.ToString();
        }

        #endregion Private Methods
    }
}
