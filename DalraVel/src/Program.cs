/*
 * Command-line tool whose first argument is a URL template. ${HARDWAREID} and ${STATIONID} are
 * replaced with generated IDs, then the URL is fetched with GET, or with POST when -post is given.
 * The response can be saved to the path after -o. On Windows the console window is hidden first.
 * Each failing stage exits with its own negative code, and no arguments means an immediate exit
 * with code 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace DalraVel
{
    using System.IO;
    using System.Threading;
    using System.Runtime.InteropServices;

    class Program
    {
        /// <summary>
        /// Show-state values passed to ShowWindow.
        /// </summary>
        const int SW_HIDE = 0;
        const int SW_SHOW = 5;

        [DllImport("user32.dll")]
        static extern int ShowWindow(int Handle, int showState);
        [DllImport("kernel32.dll")]
        public static extern int GetConsoleWindow();

        static void RunSilent()
        {
            if (!OzCommonWindows.IsRunningOnWindows())
                return;

            var hWnd = GetConsoleWindow();
            ShowWindow(hWnd, SW_HIDE);
        }

        const string VAR_HW_ID = "${HARDWAREID}";
        const string VAR_STATION_ID = "${STATIONID}";

        /// <summary>
        /// The HttpClient timeout. The caller waits 2000 ms longer, so the client's own timeout
        /// normally fires first.
        /// </summary>
        const int REQ_TIMEOUT_IN_MS = 6000;
        const int ERROR_INVALID_URI = -1;
        const int ERROR_REQUEST_FAIL = -2;
        const int ERROR_FILE_WRITE_FAIL = -3;

        private static List<string> _args;

        static void Main(string[] args)
        {
            if (!args.Any()) return;

            _args = new List<string>(args);
            RunSilent();
            PrintArgs();

            // Environment.Exit ends the process, so each later step runs only if the earlier ones
            // succeeded.
            if (!TryCreateValidUri(out var uri))
            {
                Environment.Exit(ERROR_INVALID_URI);
            }

            if (!TryDoRequest(uri, out var resp))
            {
                Environment.Exit(ERROR_REQUEST_FAIL);
            }

            if (!TryWriteContentToFile(resp))
            {
                Environment.Exit(ERROR_FILE_WRITE_FAIL);
            }
        }

        private static bool TryDoRequest(Uri uri, out string resp)
        {
            resp = string.Empty;
            try
            {
                Task<string> t;
                // The flag may appear anywhere in the arguments.
                if (_args.Contains("-post"))
                {
                    string absolute = uri.AbsoluteUri;
                    int index = absolute.IndexOf('&');
                    if (index == -1)
                        return false;

                    string reqUri = absolute.Substring(0, index);
                    string queryString = absolute.Substring(index + 1, absolute.Length - index - 1);
                    t = DoPostRequest(new Uri(reqUri), queryString);
                }
                else t = DoGetRequest(uri);

                // Waits up to 8000 ms in total.
                t.Wait(REQ_TIMEOUT_IN_MS + 2000);

                if (!t.IsCompleted)
                    return false;

                // A faulted task throws AggregateException here, which the catch turns into false.
                resp = t.Result;

                Console.WriteLine("Response received: " + resp);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The query text is parsed back into pairs and sent as form-encoded content.
        /// </summary>
        private static async Task<string> DoPostRequest(Uri uri, string queryString)
        {
            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromMilliseconds(REQ_TIMEOUT_IN_MS);
                var reqUri = uri.AbsoluteUri;

                Console.WriteLine("POST request: " + reqUri + " [" + queryString + "]");

                var content = GetFormUrlEncodedContent(queryString);

                // PostAsync does not throw on error status codes, so any response body is
                // returned.
                var resp = await client.PostAsync(reqUri, new FormUrlEncodedContent(content));
                return await resp.Content.ReadAsStringAsync();
            }
        }

        private static async Task<string> DoGetRequest(Uri uri)
        {
            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromMilliseconds(REQ_TIMEOUT_IN_MS);

                Console.WriteLine("GET request: " + uri.AbsoluteUri);

                // GetStringAsync throws on a non-success status, so a failed GET ends with
                // ERROR_REQUEST_FAIL.
                return await client.GetStringAsync(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns true without -o, or when -o has no value after it. A relative path is resolved
        /// against the current directory.
        /// </summary>
        private static bool TryWriteContentToFile(string content)
        {
            if (!TryGetArgValue("-o", out string path))
                return true;    // no path at all, we don't have to save the file

            try
            {
                var fullPath = Path.GetFullPath(path);

                var directory = Path.GetDirectoryName(fullPath);
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                Console.WriteLine("Writing response to file: " + fullPath);

                File.WriteAllText(fullPath, content);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The template is always the first argument, whatever order the flags come in. Only
        /// absolute http or https URLs pass.
        /// </summary>
        private static bool TryCreateValidUri(out Uri uri)
        {
            var input = _args[0];

            input = ReplaceHWID(input);
            input = ReplaceStationID(input);

            if (!Uri.TryCreate(input, UriKind.Absolute, out uri))
            {
                return false;
            }

            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The ID comes from the cached OzHardware singleton, in the letters-dash-signatures form.
        /// </summary>
        private static string ReplaceHWID(string input)
        {
            if (!input.Contains(VAR_HW_ID))
                return input;

            Console.WriteLine($"Generating Hardware ID...");

            string hwId = OzHardware.Instance.ID;

            Console.WriteLine($"Hardware ID: {hwId}");

            return input.Replace(VAR_HW_ID, hwId);
        }
        /// <summary>
        /// A -pname value is upper-cased by ProductName before the station ID is built from it.
        /// </summary>
        private static string ReplaceStationID(string input)
        {
            if (!input.Contains(VAR_STATION_ID))
                return input;

            Console.WriteLine($"Generating Station ID...");

            var feature = new OzFeatureMyComputer();

            if (TryGetArgValue("-pname", out string productName))
            {
                feature.ProductName = productName;
            }

            string stationId = feature.StationID;

            Console.WriteLine($"Station ID: {stationId}");

            // HtmlEncode leaves "${STATIONID}" unchanged, so the plain placeholder is what gets
            // replaced.
            return input.Replace(HttpUtility.HtmlEncode(VAR_STATION_ID), stationId);
        }

        /// <summary>
        /// The value is the argument right after the flag's first occurrence; a flag given as the
        /// last argument returns false.
        /// </summary>
        private static bool TryGetArgValue(string argName, out string argValue)
        {
            argValue = string.Empty;
            var index = _args.IndexOf(argName);
            if (index == -1)
                return false;

            // Equivalent to index + 1 >= Count, meaning no argument follows the flag.
            if (_args.Count < index + 1 + 1)
                return false;

            argValue = _args[index + 1];
            return true;
        }

        /// <summary>
        /// ParseQueryString URL-decodes the keys and values; a repeated key comes back once, with
        /// its values joined by commas.
        /// </summary>
        private static List<KeyValuePair<string, string>> GetFormUrlEncodedContent(string queryString)
        {
            List<KeyValuePair<string, string>> content = new List<KeyValuePair<string, string>>();
            var collection = HttpUtility.ParseQueryString(queryString);
            foreach (string key in collection)
            {
                content.Add(new KeyValuePair<string, string>(key, collection[key]));
            }

            return content;
        }

        /// <summary>
        /// Echoes every argument, including the URL template, to the console.
        /// </summary>
        private static void PrintArgs()
        {
            Console.WriteLine(string.Join(" ", _args));
        }
    }
}
