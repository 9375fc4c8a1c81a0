/*
 * Holds one file's row data: display strings for size and modification time next to the raw
 * SizeBytes and LastWriteUtc, a SHA-256 string, an Included flag and a MinMembership level.
 */
using System;

namespace AutoUpdater.Classes
{
    public sealed class ManifestEntryView
    {
        public bool Included { get; set; }

        public string RelativePath { get; set; }
        public string FileName { get; set; }

        public string FolderPath { get; set; }
        public string Type { get; set; }

        public string Size { get; set; }
        public string Modified { get; set; }
        public string Sha256 { get; set; }
        public int MinMembership { get; set; }

        public string FullPath { get; set; }

        public long SizeBytes { get; set; }
        public DateTime LastWriteUtc { get; set; }
    }
}
