/*
 * Runs as a helper that waits for the process named by /pid to exit, runs an installer elevated
 * and silently, and restarts the app if the installer succeeds. Main parses /key value pairs,
 * requires installer and app, and may wait on pid. It then calls RunInstaller and, only on exit
 * code 0, RelaunchAutoUpdater. Exceptions are written to a log file in the temp folder and become
 * exit code 1, while a nonzero installer exit code is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SelfUpdate
{
    internal class Program
    {
        /// <summary>
        /// Upper bound for the wait; after 60 seconds the update goes ahead even if that process is
        /// still running.
        /// </summary>
        private const int MainAppExitTimeoutMs = 60000;

        private static int Main(string[] args)
        {
            var logPath = Path.Combine(Path.GetTempPath(), "NORDEREN Scripts Auto Updater SelfUpdate.log");

            try
            {
                var options = ParseArguments(args);
                var installerPath = GetRequiredOption(options, "installer");
                var appPath = GetRequiredOption(options, "app");

                // pid is optional, and a missing or non-numeric value skips the wait instead of
                // failing.
                if (options.TryGetValue("pid", out var pidText) && int.TryParse(pidText, out var pid))
                    WaitForMainAppToExit(pid);

                if (!File.Exists(installerPath))
                    throw new FileNotFoundException("Installer was not found.", installerPath);

                var exitCode = RunInstaller(installerPath);
                Log(logPath, "Installer exit code: " + exitCode);

                // The app is not relaunched on failure, and the installer's code becomes this
                // process's exit code.
                if (exitCode != 0)
                    return exitCode;

                RelaunchAutoUpdater(appPath);
                return 0;
            }
            catch (Exception ex)
            {
                Log(logPath, ex.ToString());
                return 1;
            }
        }

        private static Dictionary<string, string> ParseArguments(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            for (var i = 0; i < args.Length; i++)
            {
                // Example: "/installer C:\x.exe -app y.exe" gives keys installer and app. Keys
                // match ignoring case, and a repeated key keeps its last value.
                var key = (args[i] ?? "").TrimStart('/', '-');
                if (string.IsNullOrWhiteSpace(key))
                    continue;

                // A trailing key with no value after it is dropped.
                if (i + 1 >= args.Length)
                    break;

                options[key] = args[++i];
            }

            return options;
        }

        private static string GetRequiredOption(Dictionary<string, string> options, string key)
        {
            if (!options.TryGetValue(key, out var value) || string.IsNullOrWhiteSpace(value))
                throw new ArgumentException("Missing required argument: /" + key);

            return value;
        }

        private static void WaitForMainAppToExit(int pid)
        {
            // If the process has already exited, GetProcessById throws, and the empty catch treats
            // that the same as a finished wait.
            try
            {
                var process = Process.GetProcessById(pid);
                process.WaitForExit(MainAppExitTimeoutMs);
            }
            catch
            {
            }

            Thread.Sleep(1000);
        }

        private static int RunInstaller(string installerPath)
        {
            // The runas verb asks for elevation and only works with UseShellExecute. The switches
            // ask the installer to run silently with no restart or message boxes.
            var startInfo = new ProcessStartInfo
            {
                FileName = installerPath,
                Arguments = "/SP- /SILENT /NORESTART /SUPPRESSMSGBOXES",
                UseShellExecute = true,
                Verb = "runas",
                WorkingDirectory = Path.GetDirectoryName(installerPath)
            };

            using (var process = Process.Start(startInfo))
            {
                // With shell execute, Start can return null when no new process is started, and
                // that is reported as exit code 1.
                if (process == null)
                    return 1;

                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static void RelaunchAutoUpdater(string appPath)
        {
            // A missing app file is skipped quietly, so Main still returns 0.
            if (!File.Exists(appPath))
                return;

            var startInfo = new ProcessStartInfo
            {
                FileName = appPath,
                WorkingDirectory = Path.GetDirectoryName(appPath),
                UseShellExecute = true
            };

            Process.Start(startInfo);
        }

        private static void Log(string logPath, string message)
        {
            try
            {
                // Each line gets a timestamp prefix, and write errors are swallowed so logging
                // cannot change the exit code.
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
