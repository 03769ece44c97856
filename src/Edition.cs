/*
 * Reads an XML edition file that names a repository root, a catalog file, and include and exclude
 * lists, then writes a catalog with one SYNC line per selected file. LoadFromFile parses the XML
 * and Analyse copies its values into fields. WriteCatalog reads those fields, so it depends on a
 * successful load and otherwise fails on the null include list. WriteCatalog makes two passes: it
 * first gathers CatalogItem records for every included, non-excluded file, then writes them all.
 * Progress and errors are reported only through the Notification event, and when no handler is
 * attached they are dropped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Cataloger {
    /// <summary>
    /// An edition of the software
    /// </summary>
    public class Edition {
        /// <summary>
        /// Holds one file chosen in the first pass of WriteCatalog: its full path, its length in
        /// bytes and its UTC last-write time.
        /// </summary>
        private class CatalogItem {
            public string fileName { get; set; }
            public long fileSize { get; set; }
            public DateTime fileTime { get; set; }
        }

        private string _editionFileName;
        private XmlDocument _xmlEdition;
        private string _catalogerVersion;
        private string _catalogerFingerprint;
        private string _repositoryRoot;
        private string _catalogFileName;
        private List<string> _excludeList;
        private List<string> _includeList;
        /// <summary>
        /// Clear does not reset this flag, so it keeps its last value across loads until
        /// LoadFromFile or the property sets it again.
        /// </summary>
        private Boolean excludeZeroLengthItems;

        public event NotificationHandler Notification;

        /// <summary>
        /// Load an edition from file
        /// </summary>
        /// <param name="editionFileName"></param>
        public void LoadFromFile (string editionFileName, bool excludeZeroLengthItems) {
            // Clears first, so if XmlDocument.Load throws, the edition is left empty instead of
            // holding the previous edition's values.
            this.Clear ();
            this.excludeZeroLengthItems = excludeZeroLengthItems;
            this._editionFileName = editionFileName;
            this._xmlEdition = new XmlDocument ();
            this._xmlEdition.Load (editionFileName);
            this.Analyse ();
        }

        public string RepositoryRoot {
            get { return this._repositoryRoot; }
        }

        public string CatalogFileName {
            get { return this._catalogFileName; }
        }

        /// <summary>
        /// Whether WriteCatalog leaves out files of zero length
        /// </summary>
        public bool ExcludeZeroLengthItems {
            set { this.excludeZeroLengthItems = value; }
        }

        private void Clear () {
            this._editionFileName = null;
            this._xmlEdition = null;
            this._catalogerVersion = null;
            this._catalogerFingerprint = null;
            this._repositoryRoot = null;
            this._catalogFileName = null;
            this._excludeList = null;
            this._includeList = null;
        }

        private void RaiseNotification (string message) {
            // If there's a listener call it.
            if (this.Notification != null) {
                this.Notification (this, new Notification (message));
            }
        }

        private void RaiseException (string message) {
            // If there's a listener call it.
            if (this.Notification != null) {
                this.Notification (this, new Notification (NotificationType.Exception, message));
            }
        }

        /// <summary>
        /// Expects a root element Cataloger with a version attribute, a Fingerprint child and a
        /// Software child. Software holds RepositoryRoot, CatalogFileName, Excludes/Exclude and
        /// Includes/Include. If a required node is missing, SelectSingleNode returns null and
        /// reading InnerText throws. The catch block then clears all state and rethrows, so a
        /// half-read edition is never kept. Missing Excludes or Includes only yield empty lists.
        /// </summary>
        public void Analyse () {
            try {
                XmlNode cataloger = this._xmlEdition.SelectSingleNode ("Cataloger");

                this._catalogerVersion = cataloger.Attributes.GetNamedItem ("version").InnerText;
                this._catalogerFingerprint = cataloger.SelectSingleNode ("Fingerprint").InnerText;

                XmlNode software = cataloger.SelectSingleNode ("Software");
                this._repositoryRoot = software.SelectSingleNode ("RepositoryRoot").InnerText;
                this._catalogFileName = software.SelectSingleNode ("CatalogFileName").InnerText;

                this._excludeList = new List<string> ();
                foreach (XmlNode excludeNode in software.SelectNodes ("Excludes/Exclude")) {
                    this._excludeList.Add (excludeNode.InnerText);
                }

                this._includeList = new List<string> ();
                foreach (XmlNode includeNode in software.SelectNodes ("Includes/Include")) {
                    this._includeList.Add (includeNode.InnerText);
                }
            }
            catch (Exception) {
                this.Clear ();
                throw;
            }
        }

        /// <summary>
        /// Create a catalog based on the edition
        /// </summary>
        public void WriteCatalog () {
            int totalExcluded = 0;
            List<CatalogItem> catalog = new List<CatalogItem> ();

            // Include all files in all includes
            foreach (string includeName in this._includeList) {
                RaiseNotification ("Processing " + includeName);
                // If includeName is itself rooted, Path.Combine returns it unchanged, and its
                // entries later keep their full path because the root prefix does not match.
                string fullPath = Path.Combine (this._repositoryRoot, includeName);
                FileAttributes attributes;
                try {
                    attributes = File.GetAttributes (fullPath);
                }
                catch (Exception e) {
                    RaiseException (e.Message);
                    // Aborts the whole run, so files gathered for earlier includes are discarded
                    // and no catalog is written.
                    return;
                }
                // If the included name is a directory get all files in the directory and its subdirs
                string[] fileList;
                if ((attributes & FileAttributes.Directory) == FileAttributes.Directory) {
                    // Gathers files recursively. If includes overlap, the same file is gathered
                    // again and appears twice in the catalog.
                    fileList = Directory.GetFiles (fullPath, "*", SearchOption.AllDirectories);
                }
                else {
                    // Only one file - of course it may be in a subdirectory
                    fileList = new string[1];
                    fileList[0] = fullPath;
                }

                int excluded = 0;
                int included = 0;
                foreach (string fileName in fileList) {
                    // May not be excluded
                    string testFileName = fileName;
                    long length = -1;
                    DateTime timestamp = DateTime.MinValue;
                    foreach (string excludeExpression in this._excludeList) {
                        // A pattern starting with "*." is matched as a case-insensitive suffix.
                        // For example, "*.pdb" becomes ".pdb" and matches "C:\repo\bin\App.PDB".
                        // Any other pattern must equal the bare file name exactly, ignoring case,
                        // so other wildcards are not interpreted.
                        if (excludeExpression.StartsWith ("*.")) {
                            if (testFileName.EndsWith (excludeExpression.Substring (1), StringComparison.CurrentCultureIgnoreCase)) {
                                // Excluded
                                RaiseNotification (String.Format ("Excluding {0}", testFileName));
                                testFileName = null; // Use this for the exclude flag
                                break;
                            }
                        }
                        else {
                            if (String.Equals (Path.GetFileName (testFileName), excludeExpression, StringComparison.CurrentCultureIgnoreCase)) {
                                // Excluded
                                RaiseNotification (String.Format ("Excluding {0}", testFileName));
                                testFileName = null; // Use this for the exclude flag
                                break;
                            }
                        }
                    }

                    // If still not excluded, check if it's an empty file
                    if (testFileName != null) {
                        // Size and time are read only for files that passed the exclude patterns.
                        // Because of that, every added item carries real values and never the -1
                        // or MinValue placeholders.
                        FileInfo fileInfo = new FileInfo (testFileName);
                        length = fileInfo.Length;
                        timestamp = fileInfo.LastWriteTimeUtc;
                        if (fileInfo.Length == 0 && this.excludeZeroLengthItems) {
                            RaiseNotification (String.Format ("Excluding due to 0 FileLength {0}", fileName));
                            testFileName = null; // Use this for the exclude flag
                        }
                    }

                    if (testFileName != null) {
                        CatalogItem catalogItem = new CatalogItem {
                            fileName = testFileName,
                            fileSize = length,
                            fileTime = timestamp
                        };
                        catalog.Add (catalogItem);
                        included++;
                    }
                    else {
                        excluded++;
                        totalExcluded++;
                    }
                }

                RaiseNotification (String.Format ("Added {0}, Excluded {1}", included, excluded));
            }

            RaiseNotification (String.Format ("Writing {0}", Path.GetFullPath (this._catalogFileName)));

            // Normalises the root to end in exactly one separator before stripping it from paths.
            // For example, root "C:\repo\" gives prefix "C:\repo\", and "C:\repo\src\a.cs" is
            // written as "src\a.cs". The StartsWith check is case-sensitive.
            string prefix = this._repositoryRoot.TrimEnd (Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Write catalog file
            BinaryWriter writer = null;
            int entryCount = 0;
            try {
                writer = new BinaryWriter (new FileStream (this._catalogFileName, FileMode.Create));
                foreach (CatalogItem catalogItem in catalog) {
                    string shortName = catalogItem.fileName;
                    if (shortName.StartsWith (prefix)) {
                        shortName = shortName.Substring (prefix.Length);
                    }
                    // fileTime comes from LastWriteTimeUtc and has Kind Utc, so the DateTimeOffset
                    // has zero offset and "zzz" prints "+00:00". The invariant culture keeps the
                    // digits and separators fixed regardless of the user's locale.
                    string line = String.Format ("SYNC\t{0}\t{1}\t{2}\r\n", shortName, catalogItem.fileSize, new DateTimeOffset (catalogItem.fileTime).ToString ("yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture));
                    // Writes the line as raw bytes in Encoding.Default with no byte order mark;
                    // the lines are separated only by their own CRLF.
                    writer.Write (Encoding.Default.GetBytes (line));
                    entryCount++;
                }
                writer.Close ();
                writer = null;

                RaiseNotification (String.Format ("Finished. Catalog contains {0} items. {1} excluded", entryCount, totalExcluded));
            }
            catch (Exception e) {
                if (writer != null) {
                    writer.Close ();
                    writer = null;
                    // Removes the partly written catalog so a failed run leaves no truncated file;
                    // a catalog that could not be opened is left as it was.
                    File.Delete (this._catalogFileName);
                }
                RaiseException (e.Message);
            }
        }
    }
}
