using System;
using System.IO;
using System.Net;

using Obmelor.Properties;

namespace ApplicationUpdate
{
    /// <summary>
    /// Reads version files from the update servers. A request gives up after
    /// <see cref="TimeoutMilliseconds"/>, and nothing here throws.
    /// </summary>
    public static class Versions
    {
        /// <summary>How long a request may wait to connect and get its reply, and each read after.</summary>
        internal const int TimeoutMilliseconds = 4000;

        /// <summary>
        /// Whether an update server answers: the primary address or, unless it is disabled, the
        /// secondary one (address, port and folder from the settings). Any HTTP reply counts, even
        /// an error status; no other host is asked.
        /// </summary>
        public static bool CheckInternetConnectivity()
        {
            Settings settings = Settings.Default;
            if (Answers(settings.UrlAddressPrimary))
            {
                return true;
            }

            return !settings.UrlSecondaryDisabled
                && Answers(settings.UrlAddressSecondary + ":" + settings.UrlPort + settings.UrlSecondaryFolderPath);
        }

        /// <summary>
        /// The first line of the version file at <paramref name="versionFileUrl"/>, trimmed; null when
        /// it can't be read.
        /// </summary>
        public static string RemoteVersion(string versionFileUrl)
        {
            bool answered;
            return ReadFirstLine(versionFileUrl, out answered);
        }

        /// <summary>
        /// A GET request with this class's timeouts. Throws for a URL that isn't one.
        /// </summary>
        internal static HttpWebRequest CreateRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = TimeoutMilliseconds;
            request.ReadWriteTimeout = TimeoutMilliseconds;
            return request;
        }

        /// <summary>
        /// The first line of the file at <paramref name="url"/>, trimmed, or null when there is none;
        /// <paramref name="answered"/> tells whether the server sent any HTTP reply.
        /// </summary>
        internal static string ReadFirstLine(string url, out bool answered)
        {
            answered = false;
            try
            {
                using (WebResponse response = CreateRequest(url).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    answered = true;
                    string line = reader.ReadLine();
                    return string.IsNullOrWhiteSpace(line) ? null : line.Trim();
                }
            }
            catch (WebException e)
            {
                // A reply with an error status (such as 404) still shows that the server is there.
                answered = answered || e.Response != null;
                if (e.Response != null)
                {
                    e.Response.Close();
                }
                return null;
            }
            catch (Exception)
            {
                // A malformed URL, or a read that failed after the reply came.
                return null;
            }
        }

        private static bool Answers(string url)
        {
            bool answered;
            ReadFirstLine(url, out answered);
            return answered;
        }
    }
}
