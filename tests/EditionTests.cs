using System;
using System.IO;
using Xunit;

namespace Cataloger.Tests {
    public class EditionTests : IDisposable {
        private readonly string _folder;

        public EditionTests () {
            this._folder = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
            Directory.CreateDirectory (this._folder);
        }

        public void Dispose () {
            Directory.Delete (this._folder, true);
        }

        /// <summary>
        /// Writes an edition file into the test's folder; software holds the Software element's children.
        /// </summary>
        private string WriteEdition (string software) {
            string editionFileName = Path.Combine (this._folder, "edition.xml");
            File.WriteAllText (editionFileName, "<Cataloger version=\"1.0\"><Fingerprint>f</Fingerprint><Software>" + software + "</Software></Cataloger>");
            return editionFileName;
        }

        [Fact]
        public void OpenEditionReadsRepositoryAndCatalogFile () {
            Edition edition = new Edition ();
            edition.LoadFromFile (this.WriteEdition ("<RepositoryRoot>/repo</RepositoryRoot><CatalogFileName>catalog.txt</CatalogFileName>"), false);
            Assert.Equal ("/repo", edition.RepositoryRoot);
            Assert.Equal ("catalog.txt", edition.CatalogFileName);
        }

        [Fact]
        public void OpenEditionWithoutCatalogFileNameThrowsAndClears () {
            Edition edition = new Edition ();
            Assert.ThrowsAny<Exception> (() => edition.LoadFromFile (this.WriteEdition ("<RepositoryRoot>/repo</RepositoryRoot>"), false));
            Assert.Null (edition.RepositoryRoot);
        }
    }
}
