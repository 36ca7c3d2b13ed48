// Stands in for the game's resource (update) web server: the package URL answer, GTGamePackage.xml and the resource zip with game.db.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

namespace GameServer
{
    // Plain HTTP/1.1 over a TcpListener, one request a connection, with the byte ranges that
    // GTFileDownloader asks for (a 0-0 probe for the length, then the whole file).
    public class ResourceServer
    {
        readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        TcpListener listener;
        byte[] config;

        public int Port { get; private set; }
        // The zip's next requests that are answered with a server error (a web server's hiccup).
        public int ZipErrors;

        public void Start(ServerSettings settings, int loginPort)
        {
            listener = new TcpListener(IPAddress.Parse(settings.host), settings.resourcePort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string root = "http://" + settings.host + ":" + Port;

            byte[] zip = BuildZip(settings.gameSql);
            files["/res.zip"] = zip;
            // ZalveFen.GTGamePackage's shape: the program, no single asset bundles, the zip.
            XElement package = new XElement("GTGamePackage", new XAttribute("webRoot", root),
                new XElement("program", new XAttribute("version", settings.version), new XAttribute("resVer", settings.resVer)),
                new XElement("assetbundles"),
                new XElement("zip", new XAttribute("version", settings.resVer), new XAttribute("url", root + "/res.zip"),
                    new XAttribute("md5", Md5(zip)), new XAttribute("size", zip.Length)));
            files["/GTGamePackage.xml"] = Encoding.UTF8.GetBytes(package.ToString());

            // The package URL answer that UrlKeeper.parseData reads; GTUpdateManager.handRequestXML
            // splits its xmlurl into "xml url#…#resVer".
            Dictionary<string, string> answer = new Dictionary<string, string>();
            answer["xmlurl"] = root + "/GTGamePackage.xml#0#" + settings.resVer;
            answer["noticeurl"] = root;
            answer["accountserverip"] = settings.host;
            answer["accountserverport"] = loginPort.ToString();
            answer["dklogin"] = "0";
            answer["getdata"] = "0";
            config = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));

            Thread thread = new Thread(Accept) { IsBackground = true, Name = "resource" };
            thread.Start();
            Console.WriteLine("[resource] listening on " + root);
        }

        public void Stop()
        {
            listener.Stop();
        }

        // game.db built from the SQL text, at the zip's root (the client opens it in its save
        // path, where the zip unpacks), beside the "res" folder that GTUpdateManager.Unzip moves in place.
        static byte[] BuildZip(string sqlPath)
        {
            string dbPath = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + dbPath + ";Pooling=False"))
                {
                    connection.Open();
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = File.ReadAllText(sqlPath);
                        command.ExecuteNonQuery();
                    }
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                    {
                        archive.CreateEntry("res/");
                        archive.CreateEntryFromFile(dbPath, "game.db");
                    }
                    return stream.ToArray();
                }
            }
            finally
            {
                File.Delete(dbPath);
            }
        }

        // Written as GTUpdateManager.Md5File writes it: lower-case hex.
        static string Md5(byte[] data)
        {
            return Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread thread = new Thread(() => Serve(client)) { IsBackground = true, Name = "resource" };
                    thread.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Only the path and the Range header are read, so the request method is ignored and a HEAD
        /// request gets the body as well, where an HTTP server sends none for HEAD. Each connection
        /// also ends after its one answer (Connection: close), where HTTP/1.1 keeps a connection
        /// open for further requests by default.
        /// </summary>
        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine();
                    if (requestLine == null)
                        return;
                    string range = null;
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                        if (line.StartsWith("Range:", StringComparison.OrdinalIgnoreCase))
                            range = line.Substring(6).Trim();
                    string path = requestLine.Split(' ')[1];
                    int query = path.IndexOf('?');
                    if (query >= 0)
                        path = path.Substring(0, query);
                    Console.WriteLine("[resource] " + requestLine + (range != null ? " " + range : ""));

                    byte[] body;
                    // The client asks for its package URL answer at .../<game>/<platform>/<channel>/v<version>/dltt.db.
                    if (path.EndsWith("/dltt.db"))
                        body = config;
                    else if (!files.TryGetValue(path, out body))
                    {
                        Write(stream, "404 Not Found", null, new byte[0], 0, 0);
                        return;
                    }
                    if (path == "/res.zip" && ZipErrors > 0)
                    {
                        ZipErrors--;
                        Write(stream, "500 Internal Server Error", null, new byte[0], 0, 0);
                        return;
                    }
                    if (range == null || !range.StartsWith("bytes="))
                    {
                        Write(stream, "200 OK", null, body, 0, body.Length);
                        return;
                    }
                    // Only one range, written first-last or first-, is read here. An HTTP server
                    // also takes several ranges in one header, answered as a multipart body, and
                    // suffix ranges that count bytes back from the end of the file.
                    string[] bounds = range.Substring(6).Split('-');
                    long first = long.Parse(bounds[0]);
                    long last = bounds[1].Length > 0 ? Math.Min(long.Parse(bounds[1]), body.Length - 1) : body.Length - 1;
                    Write(stream, "206 Partial Content", "Content-Range: bytes " + first + "-" + last + "/" + body.Length, body, first, last - first + 1);
                }
                catch (IOException) { }
            }
        }

        static void Write(NetworkStream stream, string status, string extraHeader, byte[] body, long offset, long count)
        {
            StringBuilder head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(status).Append("\r\n");
            if (extraHeader != null)
                head.Append(extraHeader).Append("\r\n");
            // Only the status line, Content-Range, Content-Length and Connection are written. No
            // Content-Type or Date header is sent, which HTTP servers normally include.
            head.Append("Content-Length: ").Append(count).Append("\r\n");
            head.Append("Connection: close\r\n\r\n");
            byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(body, (int)offset, (int)count);
            stream.Flush();
        }
    }
}
