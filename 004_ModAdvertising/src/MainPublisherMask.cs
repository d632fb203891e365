using System.Windows.Forms;
using Mod.Advertising.Masks;

namespace Mod.Advertising
{
    /// <summary>
    /// Host control with a "Campaigns" tab holding a PublisherMask and an "Ad units" tab holding a
    /// ManageAdUnitsMask, each docked to fill its page.
    /// </summary>
    public class MainPublisherMask : System.Windows.Forms.UserControl
    {
        #region Variables
        private PublisherMask objPublisherMask = null;
        private ManageAdUnitsMask objManageAdUnitsMask = null;
        private System.ComponentModel.IContainer components;
        #endregion

        public MainPublisherMask()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it adds to the tab pages, which are
            // created there.
            LoadMasks();
        }

        private void LoadMasks()
        {
            objPublisherMask = new PublisherMask();
            objPublisherMask.Dock = DockStyle.Fill;
            this.tabPage1.Controls.Add(objPublisherMask);

            objManageAdUnitsMask = new ManageAdUnitsMask();
            objManageAdUnitsMask.Dock = DockStyle.Fill;
            this.tabPage2.Controls.Add(objManageAdUnitsMask);
        }

        #region refering to WinForms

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(647, 424);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Campaigns";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(647, 424);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ad units";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabControl1.ItemSize = new System.Drawing.Size(67, 22);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(655, 454);
            this.tabControl1.TabIndex = 2;
            // 
            // MainPublisherMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "MainPublisherMask";
            this.Size = new System.Drawing.Size(655, 454);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabControl tabControl1;
        #endregion
    }
}
