/*
 * Builds XML manifests that pair each file's forward-slash relative path with a SHA-1 hash string,
 * under a Manifest root of FileInfo elements. GetFilesAndDirectories() walks every file below
 * sourceDirectoryPath and saves straight to outputFilePath/outputFileName. The overload taking the
 * form instead fills its grid with an access level and path per file, and CreateManifestFile later
 * hashes each grid row and saves the same way with a minimum_required_access_level element added.
 * The path properties are read by these methods, so they must be set first.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace AutoUpdater.Classes
{
    class Manifest
    {
        public string sourceDirectoryPath { get; set; }
        public string outputFilePath { get; set; }
        public string outputFileName { get; set; }
        
        public void GetFilesAndDirectories()
        {
            // Recurses into every subfolder; the returned paths begin with sourceDirectoryPath as
            // given.
            string[] entries = Directory.GetFiles(sourceDirectoryPath, "*", SearchOption.AllDirectories);

            XDocument doc = new XDocument();
            doc.Add(new XElement("Manifest"));

            for (int i = 0; i < entries.Length; i++)
            {
                Console.WriteLine("entries: " + entries[i]);

                string sha1Hash = AutoUpdater.CalculateSHA1Hash(entries[i]);

                string relativePath = entries[i];

                // Example: root C:\src and entry C:\src\data\a.bin become data/a.bin after both
                // replacements.
                relativePath = relativePath.Replace(sourceDirectoryPath + "\\", "");
                relativePath = relativePath.Replace("\\", "/");

                Console.WriteLine(relativePath);
                Console.WriteLine(string.Format("Hash: {0}", sha1Hash));

                doc.Element("Manifest").Add(new XElement("FileInfo", new XElement("filename", relativePath), new XElement("sha1hash", sha1Hash)));
            }

            Console.WriteLine(string.Format("{0}/{1}", outputFilePath, outputFileName));
            // Save replaces any existing file at that path.
            doc.Save(string.Format("{0}/{1}", outputFilePath, outputFileName));
        }

        public void CreateManifestFile(Form_CreateManifest _formCreateManifest)
        {
            XDocument doc = new XDocument();
            doc.Add(new XElement("Manifest"));

            // Column 0 holds the access level and column 1 the relative path, the order in which
            // the form overload below adds them.
            for (int i = 0; i < _formCreateManifest.dataGridViewCreateManifest.RowCount; i++)
            {
                Console.WriteLine("entry: " + sourceDirectoryPath + "/" + _formCreateManifest.dataGridViewCreateManifest.Rows[i].Cells[1].Value.ToString());

                // The relative path is joined back to the root with a forward slash to find the
                // file to hash.
                string sha1Hash = AutoUpdater.CalculateSHA1Hash(sourceDirectoryPath + "/" + _formCreateManifest.dataGridViewCreateManifest.Rows[i].Cells[1].Value.ToString());

                doc.Element("Manifest").Add(new XElement("FileInfo", new XElement("filename", _formCreateManifest.dataGridViewCreateManifest.Rows[i].Cells[1].Value.ToString()), new XElement("sha1hash", sha1Hash), new XElement ("minimum_required_access_level", _formCreateManifest.dataGridViewCreateManifest.Rows[i].Cells[0].Value.ToString())));
            }

            Console.WriteLine(string.Format("{0}/{1}", outputFilePath, outputFileName));
            doc.Save(string.Format("{0}/{1}", outputFilePath, outputFileName));
        }
        
        public void GetFilesAndDirectories(Form_CreateManifest _formCreateManifest)
        {
            string[] entries = Directory.GetFiles(sourceDirectoryPath, "*", SearchOption.AllDirectories);

            for (int i = 0; i < entries.Length; i++)
            {
                string relativePath = entries[i];
                string sha1Hash = AutoUpdater.CalculateSHA1Hash(entries[i]);

                relativePath = relativePath.Replace(sourceDirectoryPath + "\\", "");
                relativePath = relativePath.Replace("\\", "/");

                Console.WriteLine(relativePath);
                Console.WriteLine(string.Format("Hash: {0}", sha1Hash));


                // Adds a row of (access level, relative path); this overload writes no manifest
                // file.
                _formCreateManifest.dataGridViewCreateManifest.Rows.Add(MinimumRequiredAccessLevelLocal(_formCreateManifest.comboBox_CreateManifest_SelectedProgram.Text, _formCreateManifest.comboBox_CreateManifest_SelectedBuild.Text, relativePath), relativePath);
            }

            Console.WriteLine(string.Format("{0}/{1}", outputFilePath, outputFileName));
        }

        /// <summary>
        /// Looks up a stored level in ManifestMinimumRequiredAccessLevel_{game}_{build}.xml in the
        /// current directory, matching filename attributes exactly; the first match wins and a
        /// non-numeric level throws. A missing file or no match gives 5.
        /// </summary>
        public int MinimumRequiredAccessLevelLocal(string _gameName, string _buildName, string _fileName)
        {
            if (System.IO.File.Exists("ManifestMinimumRequiredAccessLevel_" + _gameName + "_" + _buildName + ".xml"))
            {
                XDocument manifest = XDocument.Load("ManifestMinimumRequiredAccessLevel_" + _gameName + "_" + _buildName + ".xml");

                foreach (var fileInfo in manifest.Descendants("FileInfo"))
                {
                    if (fileInfo.Attribute("filename").Value == _fileName)
                    {
                        return Convert.ToInt32(fileInfo.Attribute("minimum_required_access_level").Value);

                    }
                }
                return 5;
            }
            return 5;

        }



    }

}
