namespace Mod.Partners.Masks {
    using System.Windows.Forms;

    partial class MyPartnersMask {
        System.ComponentModel.IContainer components;
        private ListView listPartners;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader3;
        private ColumnHeader Pos;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ToolStrip Toolbar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.listPartners = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Pos = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.Toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // listPartners
            // 
            this.listPartners.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader4,
                this.columnHeader3,
                this.Pos,
                this.columnHeader5,
                this.columnHeader6});
            this.listPartners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPartners.FullRowSelect = true;
            this.listPartners.GridLines = true;
            this.listPartners.HideSelection = false;
            this.listPartners.Location = new System.Drawing.Point(0, 25);
            this.listPartners.MultiSelect = false;
            this.listPartners.Name = "listPartners";
            this.listPartners.Size = new System.Drawing.Size(655, 365);
            this.listPartners.TabIndex = 2;
            this.listPartners.UseCompatibleStateImageBehavior = false;
            this.listPartners.View = System.Windows.Forms.View.Details;
            this.listPartners.DoubleClick += new System.EventHandler(this.ListPartners_DoubleClick);
            this.listPartners.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListPartners_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Company/Website";
            this.columnHeader1.Width = 114;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Link";
            this.columnHeader2.Width = 190;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Your website";
            this.columnHeader4.Width = 190;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "E-mail";
            this.columnHeader3.Width = 120;
            // 
            // Pos
            // 
            this.Pos.Text = "Pos";
            this.Pos.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Link found";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Nofollow";
            // 
            // Toolbar
            // 
            this.Toolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton3,
                this.toolStripButton4,
                this.toolStripButton5,
                this.toolStripButton6,
                this.toolStripButton7});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(655, 25);
            this.Toolbar.TabIndex = 3;
            this.Toolbar.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(35, 22);
            this.toolStripButton1.Tag = "add";
            this.toolStripButton1.Text = "New";
            this.toolStripButton1.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(31, 22);
            this.toolStripButton2.Tag = "edit";
            this.toolStripButton2.Text = "Edit";
            this.toolStripButton2.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(44, 22);
            this.toolStripButton3.Tag = "delete";
            this.toolStripButton3.Text = "Delete";
            this.toolStripButton3.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(76, 22);
            this.toolStripButton4.Tag = "website";
            this.toolStripButton4.Text = "Visit website";
            this.toolStripButton4.Click += new System.EventHandler(this.WebsiteButton_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(69, 22);
            this.toolStripButton5.Tag = "email2";
            this.toolStripButton5.Text = "Send Email";
            this.toolStripButton5.Click += new System.EventHandler(this.EmailButton_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(71, 22);
            this.toolStripButton6.Tag = "checklink";
            this.toolStripButton6.Text = "Check links";
            this.toolStripButton6.Click += new System.EventHandler(this.CheckLinksButton_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(46, 22);
            this.toolStripButton7.Tag = "info2";
            this.toolStripButton7.Text = "Details";
            this.toolStripButton7.Visible = false;
            this.toolStripButton7.Click += new System.EventHandler(this.DetailsButton_Click);
            // 
            // MyPartnersMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listPartners);
            this.Controls.Add(this.Toolbar);
            this.Name = "MyPartnersMask";
            this.Size = new System.Drawing.Size(655, 390);
            this.Load += new System.EventHandler(this.LinkExchangeMask_Load);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
