/*
 * Runs a python3 update server as a child process that serves files from a Site folder. It exposes
 * the server's Url, the lines the server writes to stderr as Requests, and helpers that write
 * files and manifests under Site at the paths their URLs map to. The constructor sets the
 * ServerUrl setting, so it must run before any form starts, and Dispose kills the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using AutoUpdater.Classes;

namespace AutoUpdater.Tests
{
    // Starts the stand-in server of stubs/update-server on a free loopback port and points ServerUrl at it.
    internal sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Computed once, when the class is first used.
        /// </summary>
        public static readonly string RepoRoot = FindRepoRoot();
        public readonly string Url;
        public readonly string Site;
        public readonly List<string> Requests = new List<string>();
        private readonly Process _process;

        public StandIn(string site = null)
        {
            // Without a site argument, each server gets a fresh temp folder.
            Site = site ?? Ui.Temp();
            // Port 0 lets the server take any free port, and the server's first stdout line must
            // be its base URL.
            _process = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(RepoRoot, "stubs", "update-server", "server.py") + "\" --port 0 --site \"" + Site + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // The handler runs on another thread, so additions to Requests are made under a lock;
            // tests read Count directly.
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Requests) Requests.Add(e.Data); };
            _process.BeginErrorReadLine();
            // Blocks until the server prints its URL, so the constructor does not return before
            // the server is listening.
            Url = _process.StandardOutput.ReadLine();
            Properties.Settings.Default["ServerUrl"] = Url;
        }

        // Puts a manifest of these files (path, content, level) and the files on the site, where URL.cs has them.
        public void Publish(string game, string build, params (string Path, string Content, int Level)[] files)
        {
            var manifest = new ManifestFile { Game = game, Build = build };
            foreach (var file in files)
            {
                // Each file goes under URL.BuildRoot for the pair, and its entry records the
                // level, length and SHA-256 of the same content.
                Write(URL.BuildRoot(game, build) + "/" + file.Path, file.Content);
                manifest.Entries.Add(new ManifestEntry { RelativePath = file.Path, Included = true, MinMembership = file.Level, Size = file.Content.Length, Sha256 = Sha256(file.Content) });
            }
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(ManifestFile)).WriteObject(stream, manifest);
                // The serialized JSON bytes are read back as text and written at URL.Manifest.
                Write(URL.Manifest(game, build), new StreamReader(new MemoryStream(stream.ToArray())).ReadToEnd());
            }
        }

        public void Write(string url, string content)
        {
            // Maps a URL to a path under Site by unescaping its absolute path, ignoring host and
            // port. For example, "/a%20b/c.iss" becomes Site/a b/c.iss.
            var path = Path.Combine(Site, Uri.UnescapeDataString(new Uri(url).AbsolutePath).TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }

        /// <summary>
        /// Lowercase hex of the SHA-256 of the UTF-8 bytes, the form Publish records and the save
        /// test expects.
        /// </summary>
        public static string Sha256(string content) =>
            string.Concat(SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(content)).Select(b => b.ToString("x2")));

        public void Dispose()
        {
            // Kill can throw if the process has already exited, so that failure is ignored; the
            // wait for exit is capped at five seconds.
            try { _process.Kill(); } catch { }
            _process.WaitForExit(5000);
            _process.Dispose();
        }

        private static string FindRepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return dir.FullName;
        }
    }
}
