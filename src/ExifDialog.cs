using System.Windows.Forms;

namespace JalnoRo
{
    /// <summary>
    /// Lists a photo's EXIF tags as name/value rows; PhotoViewer fills it and sets its title.
    /// </summary>
    public class ExifDialog : Form
    {
        private ListView listViewTags;
        private ColumnHeader columnHeaderTag;
        private ColumnHeader columnHeaderValue;
        private System.ComponentModel.IContainer components = null;

        public ExifDialog()
        {
            InitializeComponent();
        }

        public void ClearItems()
        {
            listViewTags.Items.Clear();
        }

        public void AddItem(string name, string value)
        {
            listViewTags.Items.Add(new ListViewItem(new[] { name, value }));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewTags = new System.Windows.Forms.ListView();
            this.columnHeaderTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewTags
            // 
            this.listViewTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTag,
            this.columnHeaderValue});
            this.listViewTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTags.FullRowSelect = true;
            this.listViewTags.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTags.Name = "listViewTags";
            this.listViewTags.TabIndex = 0;
            this.listViewTags.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTag
            // 
            this.columnHeaderTag.Text = "Tag";
            this.columnHeaderTag.Width = 150;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 220;
            // 
            // ExifDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.Controls.Add(this.listViewTags);
            this.Name = "ExifDialog";
            this.ShowInTaskbar = false;
            this.Text = "EXIF";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
