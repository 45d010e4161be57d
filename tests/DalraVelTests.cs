/*
 * Starts an HttpListener on a free loopback port that records each request and answers 200 with
 * "answer from" plus the path, or 404 for /missing. It then runs DalraVel.exe as a mono process in
 * a fresh temporary folder and checks the exit code, standard output, written files and recorded
 * requests. The last tests call OzCommonStrings, OzHardwareAzonosito, OzBaseHardwareIDHelper and
 * OzHardwareDescription directly. Dispose closes the listener and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using DalraVel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the built DalraVel.exe under mono, as a user would, against an HttpListener on
    /// 127.0.0.1.
    /// </summary>
    public class DalraVelTests : IDisposable
    {
        /// <summary>
        /// One recorded request; Query keeps its leading '?', as the tests' patterns expect.
        /// </summary>
        class Received
        {
            public string Method;
            public string Path;
            public string Query;
            public string ContentType;
            public string Body;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<Received> _received = new List<Received>();
        private readonly string _workDir = Path.Combine(Path.GetTempPath(), "dalravel-" + Guid.NewGuid().ToString("N"));
        private readonly string _baseUrl;

        public DalraVelTests()
        {
            // Binding port 0 lets the system pick a free port, which is read back and released so
            // the HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _baseUrl = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(_baseUrl + "/");
            _listener.Start();
            // A background thread does not keep the test process alive after the tests end.
            new Thread(Serve) { IsBackground = true }.Start();
            Directory.CreateDirectory(_workDir);
        }

        public void Dispose()
        {
            // Closing the listener makes the blocked GetContext throw, which ends Serve.
            _listener.Close();
            Directory.Delete(_workDir, true);
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch { return; }

                var request = context.Request;
                string body;
                // The body is read before answering, so the whole POST body is recorded.
                using (var reader = new StreamReader(request.InputStream))
                    body = reader.ReadToEnd();
                // Serve runs on its own thread, so the list is locked both here and in Single.
                lock (_received)
                {
                    _received.Add(new Received
                    {
                        Method = request.HttpMethod,
                        Path = request.Url.AbsolutePath,
                        Query = request.Url.Query,
                        ContentType = request.ContentType,
                        Body = body
                    });
                }

                var missing = request.Url.AbsolutePath == "/missing";
                var answer = Encoding.UTF8.GetBytes(missing ? "no such page" : "answer from " + request.Url.AbsolutePath);
                context.Response.StatusCode = missing ? 404 : 200;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private int Run(out string output, params string[] args)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DalraVel.exe");
            // Each argument is quoted and its inner quotes escaped, so values with spaces such as
            // "my app" reach the program whole.
            var arguments = "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "\\\"") + "\""));
            var info = new ProcessStartInfo("mono", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = _workDir
            };
            using (var process = Process.Start(info))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // output pipe.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private Received Single()
        {
            lock (_received)
                return Assert.Single(_received);
        }

        [Fact]
        public void Get_PrintsTheAnswer()
        {
            int code = Run(out string output, _baseUrl + "/page");

            Assert.Equal(0, code);
            Assert.Contains("Response received: answer from /page", output);
            Assert.Equal("GET", Single().Method);
        }

        [Fact]
        public void Post_SplitsTheUrlAtTheFirstAmpersandIntoAddressAndFormBody()
        {
            // The text after the first '&' becomes a form body: "name=a b&x=1" is expected to
            // arrive as "name=a+b&x=1", posted to /api.
            int code = Run(out string output, _baseUrl + "/api&name=a b&x=1", "-post");

            Assert.Equal(0, code);
            Assert.Contains("answer from /api", output);
            var received = Single();
            Assert.Equal("POST", received.Method);
            Assert.Equal("/api", received.Path);
            Assert.StartsWith("application/x-www-form-urlencoded", received.ContentType);
            Assert.Equal("name=a+b&x=1", received.Body);
        }

        [Fact]
        public void OutputFlag_WritesTheAnswerAndCreatesTheMissingFolder()
        {
            int code = Run(out _, _baseUrl + "/saved", "-o", "out/sub/answer.txt");

            Assert.Equal(0, code);
            Assert.Equal("answer from /saved", File.ReadAllText(Path.Combine(_workDir, "out", "sub", "answer.txt")));
        }

        [Fact]
        public void HardwareIdPlaceholder_IsReplacedByLettersAndOneSignaturePerComponent()
        {
            int code = Run(out _, _baseUrl + "/hw?id=${HARDWAREID}");

            Assert.Equal(0, code);
            // Expects letters, a dash, then six hex digits per letter, e.g. "AB-" followed by 12
            // hex digits.
            var match = Regex.Match(Single().Query, "^\\?id=([A-Z]+)-((?:[0-9a-f]{6})+)$");
            Assert.True(match.Success, Single().Query);
            Assert.Equal(match.Groups[1].Length * 6, match.Groups[2].Length);
        }

        [Fact]
        public void StationIdPlaceholder_IsAHashFollowedByTheUpperCasedProductName()
        {
            int code = Run(out _, _baseUrl + "/st?id=${STATIONID}", "-pname", "my app");

            Assert.Equal(0, code);
            // Expects 32 hex digits, then "_MY_APP", which is "my app" upper-cased with its space
            // turned into an underscore.
            Assert.Matches("^\\?id=[0-9a-f]{32}_MY_APP$", Single().Query);
        }

        [Fact]
        public void Mistakes_EndWithTheirExitCodes()
        {
            // Exit codes expected: 255 for a non-HTTP scheme, 254 for a 404 answer, and 253 when
            // the output path runs through an existing file. With no arguments the program exits 0
            // and prints nothing.
            Assert.Equal(255, Run(out _, "ftp://127.0.0.1/file"));
            Assert.Equal(254, Run(out _, _baseUrl + "/missing"));

            var blocker = Path.Combine(_workDir, "blocker");
            File.WriteAllText(blocker, "a file, not a folder");
            Assert.Equal(253, Run(out _, _baseUrl + "/page", "-o", "blocker/answer.txt"));

            Assert.Equal(0, Run(out string output));
            Assert.Equal("", output);
        }

        [Fact]
        public void Post_WithoutAnAmpersandFailsAndAnErrorPageStillCounts()
        {
            // A POST with no '&' exits 254, while a POST that gets a 404 still exits 0 and prints
            // the error page's body.
            Assert.Equal(254, Run(out _, _baseUrl + "/api", "-post"));

            Assert.Equal(0, Run(out string output, _baseUrl + "/missing&a=1", "-post"));
            Assert.Contains("no such page", output);
        }

        [Fact]
        public void OutputFlag_AsTheLastArgumentWritesNothing()
        {
            // A trailing -o with no path is expected to write nothing, leaving the folder empty.
            Assert.Equal(0, Run(out _, _baseUrl + "/page", "-o"));
            Assert.Empty(Directory.GetFileSystemEntries(_workDir));
        }

        [Fact]
        public void ComponentSignature_OfAnEmptyOrTooShortIdIsThatOfSixZeros()
        {
            // Ids shorter than three characters, null included, are expected to sign like
            // "000000". "abc" signs as the first six hex digits of its MD5.
            string zeros = OzCommonStrings.md5("000000").Substring(0, 6);
            foreach (var id in new[] { null, "", "ab" })
            {
                var component = new OzHardwareAzonosito { HardwareAzonosito = id };
                Assert.Equal(zeros, component.Alairas);
            }

            var real = new OzHardwareAzonosito { HardwareAzonosito = "abc" };
            Assert.Equal("900150", real.Alairas);
        }

        [Fact]
        public void HardwareHash_WithNoReadableIdIsTheSameEveryTime()
        {
            Assert.Equal(new OzBaseHardwareIDHelper().GetUniqueHardwareHash(), new OzBaseHardwareIDHelper().GetUniqueHardwareHash());
        }

        [Fact]
        public void HardwareDescriptions_SortByCategoryDescendingAndOneCategoryComparesEqual()
        {
            var desktop = new OzHardwareDescription { HardwareCategory = OzHardwareCategory.DesktopPC };
            var server = new OzHardwareDescription { HardwareCategory = OzHardwareCategory.ServerPC };
            Assert.Equal(0, desktop.CompareTo(desktop));
            Assert.Equal(0, desktop.CompareTo(new OzHardwareDescription { HardwareCategory = OzHardwareCategory.DesktopPC }));
            // ServerPC compares below DesktopPC, so an ascending sort puts servers first.
            Assert.Equal(-1, server.CompareTo(desktop));
            Assert.Equal(1, desktop.CompareTo(server));
        }
    }
}
