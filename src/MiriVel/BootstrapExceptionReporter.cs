/*
 * Writes a crash report for an exception to several log files, so a copy may survive where some
 * locations cannot be written. Report builds the text once, then appends it to the app base
 * directory, to each directory from TryGetDataDirectories, and to a fixed data path.
 * GetBootstrapLogPaths yields those same file paths in a different order. Every write failure is
 * swallowed, so file errors never escape.
 */
using System;
using System.IO;

namespace MiriVel;

internal static class BootstrapExceptionReporter {
    public static void Report(string owner, Exception ex) {
        var baseDir = AppDomain.CurrentDomain.BaseDirectory;
        var text = BuildReport(owner, ex);

        TryAppendReport(Path.Combine(baseDir, "maui-bootstrap-error.log"), text);

        foreach (var dir in TryGetDataDirectories(baseDir)) {
            TryAppendReport(Path.Combine(dir, "maui-bootstrap-error.log"), text);
        }

        var mauiDataDir = "/data/user/0/com.companyname.mirivel/files";
        TryAppendReport(Path.Combine(mauiDataDir, "maui-bootstrap-error.log"), text);
    }

    /// <summary>
    /// The "O" format gives an ISO 8601 timestamp with offset. The final term is ex.ToString(),
    /// which adds the stack trace and inner exceptions after the header lines.
    /// </summary>
    internal static string BuildReport(string owner, Exception ex) {
        var baseDir = AppDomain.CurrentDomain.BaseDirectory;
        return
            DateTimeOffset.Now.ToString("O") + Environment.NewLine +
            "Owner: " + owner + Environment.NewLine +
            "OS: " + Environment.OSVersion + Environment.NewLine +
            "Runtime: " + Environment.Version + Environment.NewLine +
            "BaseDir: " + baseDir + Environment.NewLine +
            "Type: " + ex.GetType().FullName + Environment.NewLine +
            "Message: " + ex.Message + Environment.NewLine +
            ex;
    }

    internal static System.Collections.Generic.IEnumerable<string> GetBootstrapLogPaths() {
        var baseDir = AppDomain.CurrentDomain.BaseDirectory;
        yield return Path.Combine(baseDir, "maui-bootstrap-error.log");

        var mauiDataDir = "/data/user/0/com.companyname.mirivel/files";
        yield return Path.Combine(mauiDataDir, "maui-bootstrap-error.log");

        foreach (var dir in TryGetDataDirectories(baseDir)) {
            yield return Path.Combine(dir, "maui-bootstrap-error.log");
        }
    }

    /// <summary>
    /// A missing parent folder is created first because AppendAllText does not create directories.
    /// Two trailing newlines leave a blank line between appended reports.
    /// </summary>
    private static void TryAppendReport(string path, string text) {
        try {
            var dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrWhiteSpace(dir) && !Directory.Exists(dir)) {
                Directory.CreateDirectory(dir);
            }
            File.AppendAllText(path, text + Environment.NewLine + Environment.NewLine);
        }
        catch {
        }
    }

    /// <summary>
    /// Paths are normalized into a case-insensitive set so one folder is listed once. Blank values
    /// and paths that GetFullPath rejects are dropped. Only LocalApplicationData is added.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<string> TryGetDataDirectories(string baseDir) {
        var set = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);

        void add(string? value) {
            if (string.IsNullOrWhiteSpace(value)) return;
            try {
                var full = Path.GetFullPath(value);
                set.Add(full);
            }
            catch {
            }
        }

        add(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

        return set;
    }
}
