/*
 * Puts the publisher payments history from the advertising module on the single page of a tab
 * control. InitializeComponent creates that page first, and LoadMasks then docks a new history
 * control into it.
 */
using System.Windows.Forms;

namespace Mod.Overview
{
    /// <summary>
    /// Host control with a single "Income" tab that holds a PublisherPaymentsHistory docked to
    /// fill it.
    /// </summary>
    public class IncomeMask : System.Windows.Forms.UserControl
    {
        #region Variables
        /// <summary>
        /// Set only in LoadMasks, and holds the control added to tabPage1.
        /// </summary>
        private Mod.Advertising.Masks.PublisherPaymentsHistory objPublisherPaymentsHistory = null;
        private System.ComponentModel.IContainer components;
        #endregion

        public IncomeMask()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because tabPage1 is still null until that method
            // creates it.
            LoadMasks();
        }

        /// <summary>
        /// Only the constructor calls this. Each call would add another history control to the same
        /// tab.
        /// </summary>
        private void LoadMasks()
        {
            objPublisherPaymentsHistory = new Mod.Advertising.Masks.PublisherPaymentsHistory();
            objPublisherPaymentsHistory.Dock = DockStyle.Fill;
            this.tabPage1.Controls.Add(objPublisherPaymentsHistory);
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(647, 360);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Income";
            this.tabPage1.UseVisualStyleBackColor = true;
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
            this.tabControl1.TabIndex = 3;
            // 
            // IncomeMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "IncomeMask";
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
