/*
 * Tests for Edition. Each test writes an edition XML file and sample files under a "root"
 * subfolder of a temporary folder, loads the edition, and checks either its properties or the
 * catalog text it writes. Catalog tests go through CreateCatalog, which records every Notification
 * the edition raises so a test can inspect the last message or type. The constructor creates the
 * folder and Dispose deletes it, and xUnit makes a new instance for each test, so no test sees
 * another's files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Cataloger.Tests {
    public class EditionTests : IDisposable {
        private readonly string _folder;

        public EditionTests () {
            // A random file name keeps each instance's folder distinct under the shared temp path.
            this._folder = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
            Directory.CreateDirectory (this._folder);
        }

        public void Dispose () {
            // The recursive delete also removes the root subfolder and any catalog written beside
            // it.
            Directory.Delete (this._folder, true);
        }

        /// <summary>
        /// Writes an edition file into the test's folder; software holds the Software element's children.
        /// </summary>
        private string WriteEdition (string software) {
            string editionFileName = Path.Combine (this._folder, "edition.xml");
            // The software markup is concatenated in raw, so callers pass ready-made child
            // elements rather than text to be escaped.
            File.WriteAllText (editionFileName, "<Cataloger version=\"1.0\"><Fingerprint>f</Fingerprint><Software>" + software + "</Software></Cataloger>");
            return editionFileName;
        }

        /// <summary>
        /// Makes a file under the root with the given content and a fixed write time.
        /// </summary>
        private void WriteFile (string name, string content) {
            string fileName = Path.Combine (this._folder, "root", name);
            Directory.CreateDirectory (Path.GetDirectoryName (fileName));
            File.WriteAllText (fileName, content);
            // A fixed UTC write time makes the catalog's timestamp column predictable: it appears
            // as 2024-01-02T03:04:05.678+00:00.
            File.SetLastWriteTimeUtc (fileName, new DateTime (2024, 1, 2, 3, 4, 5, 678, DateTimeKind.Utc));
        }

        /// <summary>
        /// Loads an edition of the root folder and writes its catalog as FormMain does.
        /// </summary>
        private List<Notification> CreateCatalog (string excludes, string includes, bool excludeZeroLengthItems) {
            Edition edition = new Edition ();
            List<Notification> notifications = new List<Notification> ();
            // The handler is attached before LoadFromFile, so notifications raised while loading
            // are collected as well.
            edition.Notification += (sender, args) => notifications.Add (args);
            // Both the repository root and the catalog file name are absolute paths inside the
            // test folder.
            edition.LoadFromFile (this.WriteEdition ("<RepositoryRoot>" + Path.Combine (this._folder, "root") + "</RepositoryRoot><CatalogFileName>" + this.CatalogFileName + "</CatalogFileName><Excludes>" + excludes + "</Excludes><Includes>" + includes + "</Includes>"), false);
            // This flag is set after loading because the edition XML written here has no element
            // for it.
            edition.ExcludeZeroLengthItems = excludeZeroLengthItems;
            edition.WriteCatalog ();
            return notifications;
        }

        private string CatalogFileName {
            get { return Path.Combine (this._folder, "catalog.txt"); }
        }

        [Fact]
        public void OpenEditionReadsRepositoryAndCatalogFile () {
            Edition edition = new Edition ();
            // The values are only read back, so "/repo" and "catalog.txt" need not exist on disk.
            edition.LoadFromFile (this.WriteEdition ("<RepositoryRoot>/repo</RepositoryRoot><CatalogFileName>catalog.txt</CatalogFileName>"), false);
            Assert.Equal ("/repo", edition.RepositoryRoot);
            Assert.Equal ("catalog.txt", edition.CatalogFileName);
        }

        [Fact]
        public void OpenEditionWithoutCatalogFileNameThrowsAndClears () {
            Edition edition = new Edition ();
            // Any exception type passes. The null RepositoryRoot afterwards shows that a failed
            // load leaves no partly loaded state.
            Assert.ThrowsAny<Exception> (() => edition.LoadFromFile (this.WriteEdition ("<RepositoryRoot>/repo</RepositoryRoot>"), false));
            Assert.Null (edition.RepositoryRoot);
        }

        [Fact]
        public void CreateCatalogWritesRelativeNamesInIncludeOrder () {
            this.WriteFile (Path.Combine ("src", "a.cs"), "hello");
            this.WriteFile (Path.Combine ("src", "sub", "b.cs"), "hi");
            this.WriteFile ("README", "readme");
            List<Notification> notifications = this.CreateCatalog ("", "<Include>src</Include><Include>README</Include>", false);

            // Each of the three records ends with CRLF, so splitting on CRLF yields four pieces,
            // the last one empty.
            string[] lines = File.ReadAllText (this.CatalogFileName).Split (new string[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal (4, lines.Length);
            Assert.Equal ("", lines[3]);
            // Only the first two entries are sorted because files inside src may come in either
            // order. The src entries must still precede README, following the include order.
            Array.Sort (lines, 0, 2, StringComparer.Ordinal);
            // Record layout: SYNC, relative path, byte length ("hello" gives 5), timestamp,
            // separated by tabs.
            Assert.Equal ("SYNC\t" + Path.Combine ("src", "a.cs") + "\t5\t2024-01-02T03:04:05.678+00:00", lines[0]);
            Assert.Equal ("SYNC\t" + Path.Combine ("src", "sub", "b.cs") + "\t2\t2024-01-02T03:04:05.678+00:00", lines[1]);
            Assert.Equal ("SYNC\tREADME\t6\t2024-01-02T03:04:05.678+00:00", lines[2]);
            Assert.Equal ("Finished. Catalog contains 3 items. 0 excluded", notifications[notifications.Count - 1].Message);
        }

        [Fact]
        public void CreateCatalogAppliesExtensionAndExactNameExcludes () {
            this.WriteFile ("x.pdb", "x");
            this.WriteFile ("mongopdb", "x");
            this.WriteFile ("Thumbs.db", "x");
            // "*.pdb" drops x.pdb but keeps mongopdb, which has no dot before "pdb". "thumbs.db"
            // drops Thumbs.db despite the different case. Only mongopdb remains.
            this.CreateCatalog ("<Exclude>*.pdb</Exclude><Exclude>thumbs.db</Exclude>", "<Include>x.pdb</Include><Include>mongopdb</Include><Include>Thumbs.db</Include>", false);
            Assert.Equal ("SYNC\tmongopdb\t1\t2024-01-02T03:04:05.678+00:00\r\n", File.ReadAllText (this.CatalogFileName));
        }

        [Theory]
        [InlineData (false, 2)]
        [InlineData (true, 1)]
        public void CreateCatalogExcludesZeroLengthFilesWhenAsked (bool excludeZeroLengthItems, int expectedCount) {
            this.WriteFile ("empty", "");
            this.WriteFile ("full", "x");
            this.CreateCatalog ("", "<Include>empty</Include><Include>full</Include>", excludeZeroLengthItems);
            // With the flag set, the zero-byte "empty" file is left out, so the catalog has one
            // line instead of two.
            Assert.Equal (expectedCount, File.ReadAllLines (this.CatalogFileName).Length);
        }

        [Fact]
        public void CreateCatalogWithMissingIncludeReportsExceptionAndWritesNothing () {
            // A missing include must be reported as an Exception notification rather than thrown,
            // and no catalog file may be created.
            List<Notification> notifications = this.CreateCatalog ("", "<Include>missing</Include>", false);
            Assert.Equal (NotificationType.Exception, notifications[notifications.Count - 1].Type);
            Assert.False (File.Exists (this.CatalogFileName));
        }

        [Fact]
        public void CreateCatalogOverLockedCatalogReportsExceptionAndKeepsIt () {
            this.WriteFile ("a", "x");
            File.WriteAllText (this.CatalogFileName, "old");
            List<Notification> notifications;
            // FileShare.None holds the catalog open so the edition cannot replace it. The old file
            // must still exist after the failed write.
            using (new FileStream (this.CatalogFileName, FileMode.Open, FileAccess.Read, FileShare.None)) {
                notifications = this.CreateCatalog ("", "<Include>a</Include>", false);
            }
            Assert.Equal (NotificationType.Exception, notifications[notifications.Count - 1].Type);
            Assert.True (File.Exists (this.CatalogFileName));
        }
    }
}
