namespace Cataloger {
    partial class FormMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (FormMain));
            this.buttonOpenEdition = new System.Windows.Forms.Button ();
            this.groupBox1 = new System.Windows.Forms.GroupBox ();
            this.buttonCreateCatalog = new System.Windows.Forms.Button ();
            this.labelCatalogFileName = new System.Windows.Forms.Label ();
            this.label2 = new System.Windows.Forms.Label ();
            this.labelRepositoryRoot = new System.Windows.Forms.Label ();
            this.label1 = new System.Windows.Forms.Label ();
            this.listViewEvents = new System.Windows.Forms.ListView ();
            this.columnHeaderTimestamp = new System.Windows.Forms.ColumnHeader ();
            this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader ();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader ();
            this.excludeZeroLengthFilesCheckbox = new System.Windows.Forms.CheckBox ();
            this.groupBox1.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // buttonOpenEdition
            // 
            this.buttonOpenEdition.Location = new System.Drawing.Point (12, 12);
            this.buttonOpenEdition.Name = "buttonOpenEdition";
            this.buttonOpenEdition.Size = new System.Drawing.Size (139, 23);
            this.buttonOpenEdition.TabIndex = 0;
            this.buttonOpenEdition.Text = "Open Edition";
            this.buttonOpenEdition.UseVisualStyleBackColor = true;
            this.buttonOpenEdition.Click += new System.EventHandler (this.buttonOpenEdition_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add (this.excludeZeroLengthFilesCheckbox);
            this.groupBox1.Controls.Add (this.buttonCreateCatalog);
            this.groupBox1.Controls.Add (this.labelCatalogFileName);
            this.groupBox1.Controls.Add (this.label2);
            this.groupBox1.Controls.Add (this.labelRepositoryRoot);
            this.groupBox1.Controls.Add (this.label1);
            this.groupBox1.Location = new System.Drawing.Point (4, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size (743, 117);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // buttonCreateCatalog
            // 
            this.buttonCreateCatalog.Location = new System.Drawing.Point (11, 78);
            this.buttonCreateCatalog.Name = "buttonCreateCatalog";
            this.buttonCreateCatalog.Size = new System.Drawing.Size (139, 23);
            this.buttonCreateCatalog.TabIndex = 4;
            this.buttonCreateCatalog.Text = "Create Catalog";
            this.buttonCreateCatalog.UseVisualStyleBackColor = true;
            this.buttonCreateCatalog.Click += new System.EventHandler (this.buttonCreateCatalog_Click);
            // 
            // labelCatalogFileName
            // 
            this.labelCatalogFileName.AutoSize = true;
            this.labelCatalogFileName.Location = new System.Drawing.Point (85, 46);
            this.labelCatalogFileName.Name = "labelCatalogFileName";
            this.labelCatalogFileName.Size = new System.Drawing.Size (119, 13);
            this.labelCatalogFileName.TabIndex = 3;
            this.labelCatalogFileName.Text = "{labelCatalogFileName}";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point (8, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size (63, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Catalog File";
            // 
            // labelRepositoryRoot
            // 
            this.labelRepositoryRoot.AutoSize = true;
            this.labelRepositoryRoot.Location = new System.Drawing.Point (85, 17);
            this.labelRepositoryRoot.Name = "labelRepositoryRoot";
            this.labelRepositoryRoot.Size = new System.Drawing.Size (114, 13);
            this.labelRepositoryRoot.TabIndex = 1;
            this.labelRepositoryRoot.Text = "{labelRepositoryRoot}";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point (8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size (59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Repository";
            // 
            // listViewEvents
            // 
            this.listViewEvents.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listViewEvents.Columns.AddRange (new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTimestamp,
            this.columnHeaderCategory,
            this.columnHeaderMessage});
            this.listViewEvents.FullRowSelect = true;
            this.listViewEvents.HideSelection = false;
            this.listViewEvents.Location = new System.Drawing.Point (4, 173);
            this.listViewEvents.Name = "listViewEvents";
            this.listViewEvents.Size = new System.Drawing.Size (743, 201);
            this.listViewEvents.TabIndex = 55;
            this.listViewEvents.UseCompatibleStateImageBehavior = false;
            this.listViewEvents.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTimestamp
            // 
            this.columnHeaderTimestamp.Text = "Timestamp";
            this.columnHeaderTimestamp.Width = 131;
            // 
            // columnHeaderCategory
            // 
            this.columnHeaderCategory.Text = "Category";
            this.columnHeaderCategory.Width = 97;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 600;
            // 
            // excludeZeroLengthFilesCheckbox
            // 
            this.excludeZeroLengthFilesCheckbox.AutoSize = true;
            this.excludeZeroLengthFilesCheckbox.Location = new System.Drawing.Point (460, 46);
            this.excludeZeroLengthFilesCheckbox.Name = "excludeZeroLengthFilesCheckbox";
            this.excludeZeroLengthFilesCheckbox.Size = new System.Drawing.Size (142, 17);
            this.excludeZeroLengthFilesCheckbox.TabIndex = 5;
            this.excludeZeroLengthFilesCheckbox.Text = "Exclude zero length files";
            this.excludeZeroLengthFilesCheckbox.UseVisualStyleBackColor = true;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (749, 378);
            this.Controls.Add (this.listViewEvents);
            this.Controls.Add (this.groupBox1);
            this.Controls.Add (this.buttonOpenEdition);
            this.Font = new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject ("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "Cataloger";
            this.groupBox1.ResumeLayout (false);
            this.groupBox1.PerformLayout ();
            this.ResumeLayout (false);

        }
        #endregion

        private System.Windows.Forms.Button buttonOpenEdition;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelCatalogFileName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelRepositoryRoot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCreateCatalog;
        private System.Windows.Forms.ListView listViewEvents;
        private System.Windows.Forms.ColumnHeader columnHeaderTimestamp;
        private System.Windows.Forms.ColumnHeader columnHeaderCategory;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.CheckBox excludeZeroLengthFilesCheckbox;
    }
}
