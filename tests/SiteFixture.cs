/*
 * Starts one copy of the site for each test collection. It walks up from the test output until it
 * finds start.sh, copies src into a fresh temp directory without obj folders, deletes the database
 * file and appends the test seed rows to EvreTix.sql. It then runs start.sh with the copy and two
 * free loopback ports and polls the login page until it answers OK. SignedIn gives tests a browser
 * with a session, and Dispose stops the server and removes both temp directories.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// Links the "site" name to SiteFixture, so xUnit builds one fixture for all classes in the
    /// collection and disposes it after the last one.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    // Serves a copy of the built site (fresh database and Site.config) through start.sh on free loopback ports.
    public class SiteFixture : IDisposable
    {
        // Seed rows that only the tests need: an admin without the bbsconfig and AddGroup permissions, two users to delete.
        private const string TestSeed = "\nINSERT INTO Admin (AdminName, AdminPassword, Permissions) VALUES ('editor', '78CFED6499786F46BE5D29A87740F5D1', '');\n"
            + "INSERT INTO BBS_Users (UserName, UserRoleID, UserRegisterTime, UserActivityTime, Birthday) VALUES ('mouse', 5, '2024-01-01 00:00:00', '2026-12-08 00:00:00', '2000-01-01 00:00:00'), ('wolf', 5, '2024-01-01 00:00:00', '2026-12-08 00:00:00', '2000-01-01 00:00:00');\n";

        /// <summary>
        /// The bash process running start.sh. Dispose kills it together with its child processes.
        /// </summary>
        private readonly Process server;
        private readonly string root;
        public string BaseUrl { get; }

        public SiteFixture()
        {
            string repo = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "start.sh")))
            {
                repo = Path.GetDirectoryName(repo);
            }
            // The 32 hex digits of a new Guid make the directory unique, so fixtures never share
            // files.
            root = Path.Combine(Path.GetTempPath(), "evretix-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(repo, "src"), root);
            File.Delete(Path.Combine(root, "App_Data", "EvreTix.db"));
            File.AppendAllText(Path.Combine(root, "App_Data", "EvreTix.sql"), TestSeed);
            // The first port serves HTTP for BaseUrl and the second is passed to start.sh as the
            // fcgi port.
            int port = FreePort(), fcgi = FreePort();
            BaseUrl = "http://127.0.0.1:" + port;
            ProcessStartInfo start = new ProcessStartInfo("bash", new[] { Path.Combine(repo, "start.sh"), root, port.ToString(), fcgi.ToString() }) { RedirectStandardOutput = true, RedirectStandardError = true };
            // The sibling directory root + "-run" holds the server's temporary files and is
            // deleted along with the copy.
            start.Environment["TMPDIR"] = Directory.CreateDirectory(root + "-run").FullName;
            server = Process.Start(start);
            using HttpClient client = new HttpClient();
            // Polls every 500 ms. Failed connections come out of .Result as AggregateException and
            // are ignored until 120 seconds pass, after which the filter lets the exception end
            // the constructor.
            for (DateTime end = DateTime.Now.AddSeconds(120); ; Thread.Sleep(500))
            {
                try
                {
                    if (client.GetAsync(BaseUrl + "/Manage/Login.aspx").Result.StatusCode == HttpStatusCode.OK) break;
                }
                catch (AggregateException) when (DateTime.Now < end)
                {
                }
            }
        }

        /// <summary>
        /// Posts the credentials without checking the result, so a wrong password still returns a
        /// browser that is not signed in. By default it signs in the full admin account.
        /// </summary>
        public Browser SignedIn(string name = "admin", string password = "admin888")
        {
            Browser browser = new Browser(BaseUrl);
            Page login = browser.Get("/Manage/Login.aspx");
            browser.Post(login, "BtnLogin", new() { ["TxtAdminName"] = name, ["TxtPassword"] = password });
            return browser;
        }

        private static int FreePort()
        {
            // Port 0 lets the operating system pick an unused port, which is read back and
            // released for start.sh to bind.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Copies recursively, skipping any directory named obj at every depth. The target is
        /// always new, so File.Copy never meets an existing file.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
            {
                if (Path.GetFileName(dir) != "obj") Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        public void Dispose()
        {
            // Kill(true) also stops the processes that start.sh started, and waiting for exit
            // comes before the deletes.
            server.Kill(true);
            server.WaitForExit();
            Directory.Delete(root, true);
            Directory.Delete(root + "-run", true);
        }
    }
}
