/*
 * Defines the data-contract shape of a manifest: game, build and folder details plus a list of
 * per-file entries, each with path, inclusion flag, minimum membership, size, UTC write time and
 * SHA-256 string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AutoUpdater.Classes
{
    [DataContract]
    public sealed class ManifestFile
    {
        [DataMember(Order = 1)] public string Game { get; set; }
        [DataMember(Order = 2)] public string Build { get; set; }
        [DataMember(Order = 3)] public string SourceRoot { get; set; }
        [DataMember(Order = 4)] public string OutputFolder { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors when reading, so these initializers
        /// apply only to objects built in code.
        /// </summary>
        [DataMember(Order = 5)] public List<ManifestEntry> Entries { get; set; } = new List<ManifestEntry>();
        [DataMember(Order = 6)] public DateTime CreatedUtc { get; set; } = DateTime.UtcNow;
    }

    [DataContract]
    public sealed class ManifestEntry
    {
        [DataMember(Order = 1)] public string RelativePath { get; set; }
        [DataMember(Order = 2)] public bool Included { get; set; }
        [DataMember(Order = 3)] public int MinMembership { get; set; }

        [DataMember(Order = 4)] public long Size { get; set; }
        [DataMember(Order = 5)] public DateTime LastWriteUtc { get; set; }
        [DataMember(Order = 6)] public string Sha256 { get; set; }
    }
}
