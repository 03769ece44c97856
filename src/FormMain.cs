/*
 * A window that holds a single Edition and shows its notifications in a list view. The Open
 * Edition button loads an edition and enables the catalog controls. The Create Catalog button runs
 * WriteCatalog synchronously on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace Cataloger {
    public partial class FormMain : Form {
        private Edition _edition;

        public FormMain () {
            this.InitializeComponent ();
            this.labelRepositoryRoot.Text = string.Empty;
            this.labelCatalogFileName.Text = string.Empty;
            this._edition = new Edition ();
            this._edition.Notification += new NotificationHandler (this._edition_Notification);
            // Stays disabled until an edition loads
            this.groupBox1.Enabled = false;
        }

        /// <summary>
        /// Notifications raised on another thread are re-sent to the UI thread through Invoke.
        /// During disposal they are skipped, so the handle is not touched while it is torn down.
        /// </summary>
        protected void _edition_Notification (object sender, Notification args) {
            // Need to invoke?
            if (this.InvokeRequired) {
                if (!this.Disposing) {
                    this.Invoke (new NotificationHandler (this._edition_Notification), new object[] { sender, args });
                }
            }
            else {
                string when = args.WhenOccurred.ToString ("yyyy-MM-dd HH:mm:ss");
                // The timestamp becomes the row's main text, and the type and message fill the
                // Category and Message columns in that order.
                ListViewItem item = this.listViewEvents.Items.Add (when, null);
                item.SubItems.Add (args.Type.ToString ());
                item.SubItems.Add (args.Message);
                // Scrolls to the row just added so the latest message stays visible.
                this.listViewEvents.EnsureVisible (this.listViewEvents.Items.Count - 1);
            }
        }

        private void buttonOpenEdition_Click (object sender, EventArgs e) {
            // Open a edition file
            OpenFileDialog ofd = new OpenFileDialog ();
            ofd.InitialDirectory = Environment.CurrentDirectory;
            ofd.CheckFileExists = true;
            ofd.Title = "Select an edition file";
            ofd.Filter = "XML Files|*.xml";
            if (ofd.ShowDialog () == DialogResult.OK) {
                try {
                    this._edition.LoadFromFile (ofd.FileName, this.excludeZeroLengthFilesCheckbox.Checked);
                    // Update the UI
                    this.labelRepositoryRoot.Text = this._edition.RepositoryRoot;
                    this.labelCatalogFileName.Text = this._edition.CatalogFileName;
                    this.groupBox1.Enabled = true;
                }
                catch (Exception) {
                    // The edition was cleared, so no catalog can be written
                    this.groupBox1.Enabled = false;
                }
            }
        }

        private void buttonCreateCatalog_Click (object sender, EventArgs e) {
            // The button is disabled and Update forces a repaint before the blocking WriteCatalog
            // call. While that call runs, the message loop does not process events.
            this.buttonCreateCatalog.Enabled = false;
            this.Update ();
            // The checkbox is read again here, so a change made after loading still takes effect
            // for this run.
            this._edition.ExcludeZeroLengthItems = this.excludeZeroLengthFilesCheckbox.Checked;
            this._edition.WriteCatalog ();
            this.buttonCreateCatalog.Enabled = true;
            this.Update ();
        }
    }
}
