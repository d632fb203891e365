/*
 * Hosts the application's screens as pages of one tab control. The constructor builds the layout,
 * then places the start page, email accounts, database admin and settings masks on the first four
 * pages. It also fills the About page's labels from the executing assembly. Other code switches
 * pages by enum value through ShowTab.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Cube.Masks
{
    /// <summary>
    /// The main screen, a TabControl with the tabs Home, Email accounts, Database admin, Settings
    /// and About. ModuleManager shows this one mask for Main, About, DataBaseAdmin, EmailAccount
    /// and Settings and picks the tab through ShowTab.
    /// </summary>
    public class MainMask : UserControl
    {
        /// <summary>
        /// The tabs that ShowTab can select.
        /// </summary>
        public enum TabPagesEnum
        {
            Home,
            About,
            DataBaseAdmin,
            EmailAccount,
            Settings
        }

        #region Variables
        /// <summary>
        /// Each sub-mask is created once in LoadMasks and stays a child of its tab page for the
        /// life of this control.
        /// </summary>
        private StartPageMask objStartPageMask = null;
        private EmailAccountsMask objEmailAccountsMask = null;
        private DatabaseAdminMask objDatabaseAdminMask = null;
        private SettingsMask objSettingsMask = null;
        private System.ComponentModel.IContainer components;
        #endregion

        public MainMask()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it adds to the tab pages created
            // there.
            LoadMasks();
            // Name and version are read from the assembly at run time.
            this.lblProductName.Text = Assembly.GetExecutingAssembly().GetName().Name;
            this.lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Each mask is docked to fill its page, so it resizes with the tab control; the About
        /// page, tabPage5, gets no mask.
        /// </summary>
        private void LoadMasks()
        {
            objStartPageMask = new StartPageMask();
            objStartPageMask.Dock = DockStyle.Fill;
            this.tabPage1.Controls.Add(objStartPageMask);

            objEmailAccountsMask = new EmailAccountsMask();
            objEmailAccountsMask.Dock = DockStyle.Fill;
            this.tabPage2.Controls.Add(objEmailAccountsMask);

            objDatabaseAdminMask = new DatabaseAdminMask();
            objDatabaseAdminMask.Dock = DockStyle.Fill;
            this.tabPage3.Controls.Add(objDatabaseAdminMask);

            objSettingsMask = new SettingsMask();
            objSettingsMask.Dock = DockStyle.Fill;
            this.tabPage4.Controls.Add(objSettingsMask);
        }

        /// <summary>
        /// Selects the tab page of the given tab.
        /// </summary>
        public void ShowTab(TabPagesEnum tab)
        {
            // The enum order (Home, About, DataBaseAdmin, EmailAccount, Settings) differs from the
            // page order, so the value cannot serve as a tab index: About is 1 but its page is the
            // fifth, at index 4. A value outside the enum matches no case and leaves the selection
            // unchanged.
            switch (tab)
            {
                case TabPagesEnum.Home:
                    this.tabControl1.SelectedTab = this.tabPage1;
                    break;
                case TabPagesEnum.EmailAccount:
                    this.tabControl1.SelectedTab = this.tabPage2;
                    break;
                case TabPagesEnum.DataBaseAdmin:
                    this.tabControl1.SelectedTab = this.tabPage3;
                    break;
                case TabPagesEnum.Settings:
                    this.tabControl1.SelectedTab = this.tabPage4;
                    break;
                case TabPagesEnum.About:
                    this.tabControl1.SelectedTab = this.tabPage5;
                    break;
            }
        }

        #region refering to WinForms

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when disposing is true and the container exists,
            // then lets the base class dispose the control.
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
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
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
            this.tabPage1.Text = "Home";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(647, 360);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Email accounts";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(647, 360);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Database admin";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(647, 360);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Settings";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lblVersion);
            this.tabPage5.Controls.Add(this.lblProductName);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(647, 360);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "About";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblProductName.Location = new System.Drawing.Point(16, 19);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(0, 20);
            this.lblProductName.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(17, 50);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(0, 13);
            this.lblVersion.TabIndex = 1;
            // 
            // MainMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "MainMask";
            this.Size = new System.Drawing.Size(655, 390);
            this.tabControl1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// tabPage1 to tabPage5 are, in order, Home, Email accounts, Database admin, Settings and
        /// About.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private Label lblProductName;
        private Label lblVersion;
        #endregion
    }
}
