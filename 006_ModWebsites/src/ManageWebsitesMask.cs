/*
 * A user control that holds a tab control with one "My websites" tab. The constructor first runs
 * the designer setup and then LoadMasks, which creates a MyWebsitesMask, docks it to fill the tab
 * and adds it there. This order is needed because tabPage1 only exists after InitializeComponent.
 */
using System.Windows.Forms;
using Mod.Websites.Masks;

namespace Mod.Websites
{
    /// <summary>
    /// Host control with a single "My websites" tab that holds a MyWebsitesMask docked to fill it.
    /// </summary>
    public class ManageWebsitesMask : System.Windows.Forms.UserControl
    {
        #region Variables
        /// <summary>
        /// Null until LoadMasks runs in the constructor.
        /// </summary>
        private MyWebsitesMask objMyWebsitesMask = null;
        private System.ComponentModel.IContainer components;
        #endregion

        public ManageWebsitesMask()
        {
            InitializeComponent();
            LoadMasks();
        }

        private void LoadMasks()
        {
            objMyWebsitesMask = new MyWebsitesMask();
            objMyWebsitesMask.Dock = DockStyle.Fill;
            this.tabPage1.Controls.Add(objMyWebsitesMask);
        }

        #region refering to WinForms

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never sets components, so it stays null, and disposal falls to
            // base.Dispose, which also disposes child controls such as the tab control and the
            // hosted mask.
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabControl1.ItemSize = new System.Drawing.Size(67, 22);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(655, 390);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(647, 360);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "My websites";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ManageWebsitesMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "ManageWebsitesMask";
            this.Size = new System.Drawing.Size(655, 390);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private TabPage tabPage1;
        private TabControl tabControl1;
        #endregion
    }
}
