/*
 * Builds the main application window: a toolbar across the top and a split view whose left panel
 * holds grouped navigation menus and whose right panel hosts modules. The constructor starts the
 * core, hands the right panel to ModuleManager and opens the Main module, then loads theme images
 * and toolbar icons from user paths. Each menu click and most toolbar clicks ask ModuleManager to
 * show a module, so the window itself keeps only the menu-visibility flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cube.Forms
{
    public class BaseForm : Form
    {
        private int intMenuWidth;
        private bool blnMenuVisible;
        public EventHandler CloseApp;
        private IContainer components;
        private SplitContainer splitContainer1;
        private GroupBox leftGroupContainer;
        private PictureBox logo;
        private ExplorerGroup explorerGroup5;
        private ExplorerMenu explorerMenu12;
        private ExplorerGroupHeader explorerGroupHeader5;
        private ExplorerMenu explorerMenu9;
        private ExplorerMenu explorerMenu11;
        private ExplorerGroup explorerGroup4;
        private ExplorerGroupHeader explorerGroupHeader4;
        private ExplorerMenu menuSEO;
        private ExplorerMenu menuWebsites;
        private ExplorerGroup explorerGroup3;
        private ExplorerGroupHeader explorerGroupHeader3;
        private ExplorerMenu menuAdvertiser;
        private ExplorerMenu menuPublisher;
        private ExplorerGroup explorerGroup2;
        private ExplorerGroupHeader explorerGroupHeader2;
        private ExplorerMenu menuLinkExchange;
        private ExplorerMenu menuContacts;
        private ExplorerGroup explorerGroup1;
        private ExplorerMenu menuHome;
        private ExplorerGroupHeader explorerGroupHeader1;
        private ExplorerMenu menuIncome;
        private ExplorerMenu menuCosts;
        private Panel mainGroupContainer;
        private ToolStrip Toolbar;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton3;

        /// <summary>
        /// InitializeComponent must run first, because every later step reads controls it creates.
        /// The core's close event is subscribed before Core.Instance.Run so a close raised during
        /// Run still reaches CloseApp.
        /// </summary>
        public BaseForm()
        {
            InitializeComponent();
            Core.Instance.CloseCubeit += new EventHandler(CloseCubeIt);
            Core.Instance.Run();
            intMenuWidth = leftGroupContainer.Width;
            // The panel is passed by ref so ModuleManager can place each module it shows inside
            // the right-hand panel.
            ModuleManager.Instance.SetParent(ref mainGroupContainer);
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Main);
            leftGroupContainer.BackgroundImage = Image.FromFile(Cube.User.Paths.GetThemePath + "/left-menu.png");
            logo.BackgroundImage = Image.FromFile(Cube.User.Paths.GetThemePath + "/logo-transp-small.png");
            logo.BackgroundImageLayout = ImageLayout.Center;
            // Every item in Toolbar must be a ToolStripButton, because foreach casts each item. An
            // icon file name is built from the Tag: Tag "settings" gives the icons path followed
            // by "settings_16.png".
            foreach (ToolStripButton button in Toolbar.Items)
            {
                if (button != null)
                {
                    if (button.Tag != null)
                    {
                        button.Image = Image.FromFile(string.Concat(Cube.User.Paths.GetIconsPath, button.Tag, "_", 16, ".png"));
                        // This replaces the 32x32 scaling set in InitializeComponent so the
                        // 16-pixel icons are drawn at their own size.
                        Toolbar.ImageScalingSize = new Size(16, 16);
                    }
                    // This runs for every button, so it also overrides the text-only style given
                    // to the About button.
                    button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
            }
            Toolbar.RenderMode = ToolStripRenderMode.System;
            Toolbar.BackgroundImage = Image.FromFile(Cube.User.Paths.GetThemePath + "toolbar-background.png");
        }

        /// <summary>
        /// Forwards the core's close event to whoever subscribed to CloseApp, keeping the original
        /// sender and arguments.
        /// </summary>
        public void CloseCubeIt(object sender, EventArgs e)
        {
            CloseApp.Invoke(sender, e);
        }

        private void BaseForm_SizeChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void BaseForm_Deactivate(object sender, EventArgs e)
        {
        }

        private void BaseForm_Activated(object sender, EventArgs e)
        {
        }

        private void menuHome_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Main);
        }

        private void menuIncome_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Income);
        }

        private void menuCosts_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Costs);
        }

        private void menuLinkExchange_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.LinkExchange);
        }

        private void menuContacts_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Contacts);
        }

        private void menuAdvertiser_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Advertiser);
        }

        private void menuPublisher_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Publisher);
        }

        private void menuWebsites_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.ManageWebsites);
        }

        /// <summary>
        /// blnMenuVisible starts false, so the first click sets it to true and collapses the left
        /// panel, and the next click expands it again. A true flag therefore means the menu is
        /// hidden.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (blnMenuVisible)
            {
                blnMenuVisible = false;
                splitContainer1.Panel1Collapsed = false;
                return;
            }
            blnMenuVisible = true;
            splitContainer1.Panel1Collapsed = true;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.Settings);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ModuleManager.Instance.ShowWindow(ModuleManager.Modules.About);
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.help.example/cubeit-help/");
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are configured and resumed at the end, so docking is
        /// computed once. The groups all dock to the top, and the one added last (explorerGroup1)
        /// ends up highest, which is why the groups appear in reverse order of being added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseForm));
            this.splitContainer1 = new SplitContainer();
            this.leftGroupContainer = new GroupBox();
            this.logo = new PictureBox();
            this.explorerGroup5 = new ExplorerGroup();
            this.explorerMenu12 = new ExplorerMenu();
            this.explorerGroupHeader5 = new ExplorerGroupHeader();
            this.explorerMenu9 = new ExplorerMenu();
            this.explorerMenu11 = new ExplorerMenu();
            this.explorerGroup4 = new ExplorerGroup();
            this.explorerGroupHeader4 = new ExplorerGroupHeader();
            this.menuSEO = new ExplorerMenu();
            this.menuWebsites = new ExplorerMenu();
            this.explorerGroup3 = new ExplorerGroup();
            this.explorerGroupHeader3 = new ExplorerGroupHeader();
            this.menuAdvertiser = new ExplorerMenu();
            this.menuPublisher = new ExplorerMenu();
            this.explorerGroup2 = new ExplorerGroup();
            this.explorerGroupHeader2 = new ExplorerGroupHeader();
            this.menuLinkExchange = new ExplorerMenu();
            this.menuContacts = new ExplorerMenu();
            this.explorerGroup1 = new ExplorerGroup();
            this.menuHome = new ExplorerMenu();
            this.explorerGroupHeader1 = new ExplorerGroupHeader();
            this.menuIncome = new ExplorerMenu();
            this.menuCosts = new ExplorerMenu();
            this.mainGroupContainer = new Panel();
            this.Toolbar = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.leftGroupContainer.SuspendLayout();
            ((ISupportInitialize)(this.logo)).BeginInit();
            this.explorerGroup5.SuspendLayout();
            this.explorerGroup4.SuspendLayout();
            this.explorerGroup3.SuspendLayout();
            this.explorerGroup2.SuspendLayout();
            this.explorerGroup1.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.MinimumSize = new Size(200, 200);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.leftGroupContainer);
            this.splitContainer1.Panel2.Controls.Add(this.mainGroupContainer);
            this.splitContainer1.Size = new Size(984, 597);
            this.splitContainer1.SplitterDistance = 190;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.TabStop = false;
            // 
            // leftGroupContainer
            // 
            this.leftGroupContainer.BackColor = Color.White;
            this.leftGroupContainer.Controls.Add(this.logo);
            this.leftGroupContainer.Controls.Add(this.explorerGroup5);
            this.leftGroupContainer.Controls.Add(this.explorerGroup4);
            this.leftGroupContainer.Controls.Add(this.explorerGroup3);
            this.leftGroupContainer.Controls.Add(this.explorerGroup2);
            this.leftGroupContainer.Controls.Add(this.explorerGroup1);
            this.leftGroupContainer.Dock = DockStyle.Fill;
            this.leftGroupContainer.Location = new Point(0, 0);
            this.leftGroupContainer.MinimumSize = new Size(100, 100);
            this.leftGroupContainer.Name = "leftGroupContainer";
            this.leftGroupContainer.Size = new Size(190, 597);
            this.leftGroupContainer.TabIndex = 2;
            this.leftGroupContainer.TabStop = false;
            // 
            // logo
            // 
            this.logo.BackColor = Color.Transparent;
            this.logo.BackgroundImageLayout = ImageLayout.Center;
            this.logo.Dock = DockStyle.Bottom;
            this.logo.Location = new Point(3, 536);
            this.logo.Name = "logo";
            this.logo.Size = new Size(184, 58);
            this.logo.TabIndex = 4;
            this.logo.TabStop = false;
            // 
            // explorerGroup5
            // 
            this.explorerGroup5.BackColor = Color.Transparent;
            this.explorerGroup5.Controls.Add(this.explorerMenu12);
            this.explorerGroup5.Controls.Add(this.explorerGroupHeader5);
            this.explorerGroup5.Controls.Add(this.explorerMenu9);
            this.explorerGroup5.Controls.Add(this.explorerMenu11);
            this.explorerGroup5.Dock = DockStyle.Top;
            this.explorerGroup5.Location = new Point(3, 351);
            this.explorerGroup5.Name = "explorerGroup5";
            this.explorerGroup5.Size = new Size(184, 104);
            this.explorerGroup5.TabIndex = 3;
            this.explorerGroup5.Visible = false;
            // 
            // explorerMenu12
            // 
            this.explorerMenu12.Location = new Point(3, 74);
            this.explorerMenu12.Margin = new Padding(0);
            this.explorerMenu12.Name = "explorerMenu12";
            this.explorerMenu12.SetText = "       Resources";
            this.explorerMenu12.Size = new Size(178, 23);
            this.explorerMenu12.TabIndex = 18;
            this.explorerMenu12.Tag = "resources_16";
            // 
            // explorerGroupHeader5
            // 
            this.explorerGroupHeader5.Location = new Point(3, 3);
            this.explorerGroupHeader5.Name = "explorerGroupHeader5";
            this.explorerGroupHeader5.SetText = "Management";
            this.explorerGroupHeader5.Size = new Size(178, 23);
            this.explorerGroupHeader5.TabIndex = 14;
            // 
            // explorerMenu9
            // 
            this.explorerMenu9.Location = new Point(3, 51);
            this.explorerMenu9.Margin = new Padding(0);
            this.explorerMenu9.Name = "explorerMenu9";
            this.explorerMenu9.SetText = "       Tasks";
            this.explorerMenu9.Size = new Size(178, 23);
            this.explorerMenu9.TabIndex = 17;
            this.explorerMenu9.Tag = "tasks_16";
            // 
            // explorerMenu11
            // 
            this.explorerMenu11.Location = new Point(3, 28);
            this.explorerMenu11.Margin = new Padding(0);
            this.explorerMenu11.Name = "explorerMenu11";
            this.explorerMenu11.SetText = "       Projects";
            this.explorerMenu11.Size = new Size(178, 23);
            this.explorerMenu11.TabIndex = 15;
            this.explorerMenu11.Tag = "project_16";
            // 
            // explorerGroup4
            // 
            this.explorerGroup4.BackColor = Color.Transparent;
            this.explorerGroup4.Controls.Add(this.explorerGroupHeader4);
            this.explorerGroup4.Controls.Add(this.menuSEO);
            this.explorerGroup4.Controls.Add(this.menuWebsites);
            this.explorerGroup4.Dock = DockStyle.Top;
            this.explorerGroup4.Location = new Point(3, 273);
            this.explorerGroup4.Name = "explorerGroup4";
            this.explorerGroup4.Size = new Size(184, 78);
            this.explorerGroup4.TabIndex = 0;
            // 
            // explorerGroupHeader4
            // 
            this.explorerGroupHeader4.Location = new Point(3, 3);
            this.explorerGroupHeader4.Name = "explorerGroupHeader4";
            this.explorerGroupHeader4.SetText = "My websites";
            this.explorerGroupHeader4.Size = new Size(178, 23);
            this.explorerGroupHeader4.TabIndex = 14;
            // 
            // menuSEO
            // 
            this.menuSEO.Location = new Point(3, 51);
            this.menuSEO.Margin = new Padding(0);
            this.menuSEO.Name = "menuSEO";
            this.menuSEO.SetText = "       Search engine optimisation";
            this.menuSEO.Size = new Size(178, 23);
            this.menuSEO.TabIndex = 17;
            this.menuSEO.Tag = "seo_16";
            this.menuSEO.Visible = false;
            // 
            // menuWebsites
            // 
            this.menuWebsites.Location = new Point(3, 28);
            this.menuWebsites.Margin = new Padding(0);
            this.menuWebsites.Name = "menuWebsites";
            this.menuWebsites.SetText = "       Manage websites";
            this.menuWebsites.Size = new Size(178, 23);
            this.menuWebsites.TabIndex = 15;
            this.menuWebsites.Tag = "website_16";
            this.menuWebsites.Click += new EventHandler(this.menuWebsites_Click);
            // 
            // explorerGroup3
            // 
            this.explorerGroup3.BackColor = Color.Transparent;
            this.explorerGroup3.Controls.Add(this.explorerGroupHeader3);
            this.explorerGroup3.Controls.Add(this.menuAdvertiser);
            this.explorerGroup3.Controls.Add(this.menuPublisher);
            this.explorerGroup3.Dock = DockStyle.Top;
            this.explorerGroup3.Location = new Point(3, 196);
            this.explorerGroup3.Name = "explorerGroup3";
            this.explorerGroup3.Size = new Size(184, 77);
            this.explorerGroup3.TabIndex = 2;
            // 
            // explorerGroupHeader3
            // 
            this.explorerGroupHeader3.Location = new Point(3, 3);
            this.explorerGroupHeader3.Name = "explorerGroupHeader3";
            this.explorerGroupHeader3.SetText = "Advertising";
            this.explorerGroupHeader3.Size = new Size(178, 23);
            this.explorerGroupHeader3.TabIndex = 11;
            // 
            // menuAdvertiser
            // 
            this.menuAdvertiser.Location = new Point(3, 28);
            this.menuAdvertiser.Margin = new Padding(0);
            this.menuAdvertiser.Name = "menuAdvertiser";
            this.menuAdvertiser.SetText = "       Advertiser";
            this.menuAdvertiser.Size = new Size(178, 23);
            this.menuAdvertiser.TabIndex = 12;
            this.menuAdvertiser.Tag = "advertiser_16";
            this.menuAdvertiser.Click += new EventHandler(this.menuAdvertiser_Click);
            // 
            // menuPublisher
            // 
            this.menuPublisher.Location = new Point(3, 51);
            this.menuPublisher.Margin = new Padding(0);
            this.menuPublisher.Name = "menuPublisher";
            this.menuPublisher.SetText = "       Publisher";
            this.menuPublisher.Size = new Size(178, 23);
            this.menuPublisher.TabIndex = 13;
            this.menuPublisher.Tag = "publisher_16";
            this.menuPublisher.Click += new EventHandler(this.menuPublisher_Click);
            // 
            // explorerGroup2
            // 
            this.explorerGroup2.BackColor = Color.Transparent;
            this.explorerGroup2.Controls.Add(this.explorerGroupHeader2);
            this.explorerGroup2.Controls.Add(this.menuLinkExchange);
            this.explorerGroup2.Controls.Add(this.menuContacts);
            this.explorerGroup2.Dock = DockStyle.Top;
            this.explorerGroup2.Location = new Point(3, 119);
            this.explorerGroup2.Name = "explorerGroup2";
            this.explorerGroup2.Size = new Size(184, 77);
            this.explorerGroup2.TabIndex = 1;
            // 
            // explorerGroupHeader2
            // 
            this.explorerGroupHeader2.Location = new Point(3, 3);
            this.explorerGroupHeader2.Name = "explorerGroupHeader2";
            this.explorerGroupHeader2.SetText = "Partners";
            this.explorerGroupHeader2.Size = new Size(178, 23);
            this.explorerGroupHeader2.TabIndex = 8;
            // 
            // menuLinkExchange
            // 
            this.menuLinkExchange.Location = new Point(3, 28);
            this.menuLinkExchange.Margin = new Padding(0);
            this.menuLinkExchange.Name = "menuLinkExchange";
            this.menuLinkExchange.SetText = "       Link exchange";
            this.menuLinkExchange.Size = new Size(178, 23);
            this.menuLinkExchange.TabIndex = 9;
            this.menuLinkExchange.Tag = "linkexchange_16";
            this.menuLinkExchange.Click += new EventHandler(this.menuLinkExchange_Click);
            // 
            // menuContacts
            // 
            this.menuContacts.Location = new Point(3, 51);
            this.menuContacts.Margin = new Padding(0);
            this.menuContacts.Name = "menuContacts";
            this.menuContacts.SetText = "       Contacts / clients";
            this.menuContacts.Size = new Size(178, 23);
            this.menuContacts.TabIndex = 10;
            this.menuContacts.Tag = "contacts_16";
            this.menuContacts.Click += new EventHandler(this.menuContacts_Click);
            // 
            // explorerGroup1
            // 
            this.explorerGroup1.BackColor = Color.Transparent;
            this.explorerGroup1.Controls.Add(this.menuHome);
            this.explorerGroup1.Controls.Add(this.explorerGroupHeader1);
            this.explorerGroup1.Controls.Add(this.menuIncome);
            this.explorerGroup1.Controls.Add(this.menuCosts);
            this.explorerGroup1.Dock = DockStyle.Top;
            this.explorerGroup1.Location = new Point(3, 16);
            this.explorerGroup1.Name = "explorerGroup1";
            this.explorerGroup1.Size = new Size(184, 103);
            this.explorerGroup1.TabIndex = 0;
            // 
            // menuHome
            // 
            this.menuHome.Location = new Point(3, 28);
            this.menuHome.Margin = new Padding(0);
            this.menuHome.Name = "menuHome";
            this.menuHome.SetText = "       Home";
            this.menuHome.Size = new Size(178, 23);
            this.menuHome.TabIndex = 8;
            this.menuHome.Tag = "home_16";
            this.menuHome.Click += new EventHandler(this.menuHome_Click);
            // 
            // explorerGroupHeader1
            // 
            this.explorerGroupHeader1.Location = new Point(3, 3);
            this.explorerGroupHeader1.Name = "explorerGroupHeader1";
            this.explorerGroupHeader1.SetText = "Overview";
            this.explorerGroupHeader1.Size = new Size(178, 23);
            this.explorerGroupHeader1.TabIndex = 4;
            // 
            // menuIncome
            // 
            this.menuIncome.Location = new Point(3, 51);
            this.menuIncome.Margin = new Padding(0);
            this.menuIncome.Name = "menuIncome";
            this.menuIncome.SetText = "       Income";
            this.menuIncome.Size = new Size(178, 23);
            this.menuIncome.TabIndex = 5;
            this.menuIncome.Tag = "money_16";
            this.menuIncome.Click += new EventHandler(this.menuIncome_Click);
            // 
            // menuCosts
            // 
            this.menuCosts.Location = new Point(3, 74);
            this.menuCosts.Margin = new Padding(0);
            this.menuCosts.Name = "menuCosts";
            this.menuCosts.SetText = "       Costs";
            this.menuCosts.Size = new Size(178, 23);
            this.menuCosts.TabIndex = 6;
            this.menuCosts.Tag = "costs_16";
            this.menuCosts.Click += new EventHandler(this.menuCosts_Click);
            // 
            // mainGroupContainer
            // 
            this.mainGroupContainer.BackColor = Color.White;
            this.mainGroupContainer.BackgroundImageLayout = ImageLayout.Center;
            this.mainGroupContainer.Dock = DockStyle.Fill;
            this.mainGroupContainer.Location = new Point(0, 0);
            this.mainGroupContainer.Name = "mainGroupContainer";
            this.mainGroupContainer.Size = new Size(790, 597);
            this.mainGroupContainer.TabIndex = 1;
            // 
            // Toolbar
            // 
            this.Toolbar.ImageScalingSize = new Size(32, 32);
            this.Toolbar.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton5,
            this.toolStripButton3});
            this.Toolbar.Location = new Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new Size(984, 25);
            this.Toolbar.TabIndex = 5;
            this.Toolbar.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(108, 22);
            this.toolStripButton1.Tag = "menu";
            this.toolStripButton1.Text = "Show / hide menu";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(53, 22);
            this.toolStripButton2.Tag = "settings";
            this.toolStripButton2.Text = "Settings";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(36, 22);
            this.toolStripButton5.Tag = "help";
            this.toolStripButton5.Text = "Help";
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(44, 22);
            this.toolStripButton3.Tag = "info2";
            this.toolStripButton3.Text = "About";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(984, 622);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.Toolbar);
            this.Name = "BaseForm";
            this.Text = "Cuberoll";
            this.Activated += new EventHandler(this.BaseForm_Activated);
            this.Deactivate += new EventHandler(this.BaseForm_Deactivate);
            this.SizeChanged += new EventHandler(this.BaseForm_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.leftGroupContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.logo)).EndInit();
            this.explorerGroup5.ResumeLayout(false);
            this.explorerGroup4.ResumeLayout(false);
            this.explorerGroup3.ResumeLayout(false);
            this.explorerGroup2.ResumeLayout(false);
            this.explorerGroup1.ResumeLayout(false);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
