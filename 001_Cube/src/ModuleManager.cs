using System;
using System.Windows.Forms;

using Cube.Masks;
using Mod.Overview;
using Mod.Partners;
using Mod.Advertising;
using Mod.Websites;

namespace Cube
{
    /// <summary>
    /// Provides a mechanism to draw the individual parts of the application
    /// onto a MainForm control.
    /// </summary>
    public sealed class ModuleManager
    {
        /// <summary>
        /// Various modules that exist within the tool.
        /// </summary>
        public enum Modules
        {
            /// <summary>
            /// Represents the 'Income' Module.
            /// </summary>
            Income,
            /// <summary>
            /// Represents the 'Costs' Module.
            /// </summary>
            Costs,
            /// <summary>
            /// Represents the 'Profit' Module.
            /// </summary>
            Profit,
            /// <summary>
            /// Represents the 'Link Exchange' Module.
            /// </summary>
            LinkExchange,
            /// <summary>
            /// Represents the 'Contacts' Module.
            /// </summary>
            Contacts,
            /// <summary>
            /// Represents the 'Advertiser' Module.
            /// </summary>
            Advertiser,
            /// <summary>
            /// Represents the 'Publisher' Module.
            /// </summary>
            Publisher,
            /// <summary>
            /// Represents the 'ManageWebsites' Module.
            /// </summary>
            ManageWebsites,
            /// <summary>
            /// Represents the 'SEO' Module.
            /// </summary>
            SEO,
            /// <summary>
            /// Represents the 'About' tab in the MainMask.
            /// </summary>
            About,
            /// <summary>
            /// Represents the 'DataBaseAdmin' tab in the MainMask.
            /// </summary>
            DataBaseAdmin,
            /// <summary>
            /// Represents the 'EmailAccount' tab in the MainMask.
            /// </summary>
            EmailAccount,
            /// <summary>
            /// Represents the 'Help' tab in the MainMask.
            /// </summary>
            Help,
            /// <summary>
            /// Represents the 'MainMask'.
            /// </summary>
            Main,
            /// <summary>
            /// Represents the 'OnlineDocumentation' tab in the MainMask.
            /// </summary>
            OnlineDocumentation,
            /// <summary>
            /// Represents the 'Settings' tab in the MainMask.
            /// </summary>
            Settings
        }

        #region Variables

        /// <summary>
        /// The single instance of the ModuleManager class that will ever be instantiated.
        /// </summary>
        private static ModuleManager instance = null;
        /// <summary>
        /// Ensures thread safety when instantiating the ModuleManager.
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// The parent Object, that will hold the resulting output.
        /// </summary>
        private Panel Parent;

        #endregion

        #region Object Initialization

        private ModuleManager()
        {
            // Assigning the static field here makes the new object the shared instance as soon as
            // it is built; the Instance getter performs the same assignment after construction.
            instance = this;
        }

        #endregion

        #region Accessors / Properties

        /// <summary>
        /// Retrieves a reference to the existing instance of ModuleManager.  If no instance is found then one will be
        /// instantiated.
        /// </summary>
        public static ModuleManager Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        // Created under the lock so that two threads reading Instance at the same
                        // moment cannot each build their own manager.
                        instance = new ModuleManager();
                    }

                    return instance;
                }
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Sets the Parent item to be drawn onto.
        /// </summary>
        /// <param name="parent"></param>
        public void SetParent(ref Panel parent)
        {
            // Only the reference is stored. Masks created later attach to whichever panel is
            // current at that point, while masks that already exist stay in the panel they were
            // first given.
            Parent = parent;
        }

        /// <summary>
        /// Shows the module item onto the MainForm.
        /// </summary>
        /// <param name="module">The specific module to show.</param>
        public void ShowWindow(Modules module)
        {
            // Hides every control already placed in Parent so that only the requested mask stays
            // visible. Parent must have been set through SetParent beforehand, otherwise Parent is
            // null here and this loop throws.
            foreach (Control objControl in Parent.Controls)
            {
                objControl.Visible = false;
            }

            switch (module)
            {
                #region Overview Module Region
                case Modules.Income:
                    if (objIncomeMask == null)
                    {
                        // Each mask is created only once and kept for the lifetime of the manager,
                        // so its state survives switching away and back. A newly created control
                        // is visible by default, which is why it is not made visible here.
                        objIncomeMask = new IncomeMask();
                        // Setting Parent adds the mask to Parent.Controls, so on later calls the
                        // loop above will hide it along with the others.
                        objIncomeMask.Parent = Parent;
                        objIncomeMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objIncomeMask.Visible = true;
                    }
                    break;

                case Modules.Costs:
                    if (objCostsMask == null)
                    {
                        objCostsMask = new CostsMask();
                        objCostsMask.Parent = Parent;
                        objCostsMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objCostsMask.Visible = true;
                    }
                    break;

                case Modules.Profit:
                    if (objProfitMask == null)
                    {
                        objProfitMask = new ProfitMask();
                        objProfitMask.Parent = Parent;
                        objProfitMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objProfitMask.Visible = true;
                    }
                    break;
                #endregion

                #region Link Exchange Module Region
                case Modules.LinkExchange:
                    if (objPartnersMask == null)
                    {
                        objPartnersMask = new LinkExchangeMask();
                        objPartnersMask.Parent = Parent;
                        objPartnersMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objPartnersMask.Visible = true;
                    }
                    break;

                case Modules.Contacts:
                    if (objContactsMask == null)
                    {
                        objContactsMask = new ContactsMask();
                        objContactsMask.Parent = Parent;
                        objContactsMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objContactsMask.Visible = true;
                    }
                    break;
                #endregion

                #region Advertising Module Region
                case Modules.Advertiser:
                    if (objAdvertiserMask == null)
                    {
                        objAdvertiserMask = new MainAdvertiserMask();
                        objAdvertiserMask.Parent = Parent;
                        objAdvertiserMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objAdvertiserMask.Visible = true;
                    }
                    break;

                case Modules.Publisher:
                    if (objPublisherMask == null)
                    {
                        objPublisherMask = new MainPublisherMask();
                        objPublisherMask.Parent = Parent;
                        objPublisherMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objPublisherMask.Visible = true;
                    }
                    break;
                #endregion

                #region Websites Module Region
                case Modules.ManageWebsites:
                    if (objManageWebsitesMask == null)
                    {
                        objManageWebsitesMask = new ManageWebsitesMask();
                        objManageWebsitesMask.Parent = Parent;
                        objManageWebsitesMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objManageWebsitesMask.Visible = true;
                    }
                    break;

                case Modules.SEO:
                    if (objSeoMask == null)
                    {
                        objSeoMask = new SeoMask();
                        objSeoMask.Parent = Parent;
                        objSeoMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objSeoMask.Visible = true;
                    }
                    break;
                #endregion

                #region Miscellaneous Modules Region
                case Modules.About:
                    if (objMainMask == null)
                    {
                        // About, DataBaseAdmin, EmailAccount, Main and Settings all share this
                        // single MainMask instance and differ only in the tab they select.
                        objMainMask = new MainMask();
                        objMainMask.Parent = Parent;
                        objMainMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objMainMask.Visible = true;
                    }
                    // A new or a reused MainMask is switched to the requested tab.
                    objMainMask.ShowTab(MainMask.TabPagesEnum.About);
                    break;

                case Modules.DataBaseAdmin:
                    if (objMainMask == null)
                    {
                        objMainMask = new MainMask();
                        objMainMask.Parent = Parent;
                        objMainMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objMainMask.Visible = true;
                    }
                    objMainMask.ShowTab(MainMask.TabPagesEnum.DataBaseAdmin);
                    break;

                case Modules.EmailAccount:
                    if (objMainMask == null)
                    {
                        objMainMask = new MainMask();
                        objMainMask.Parent = Parent;
                        objMainMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objMainMask.Visible = true;
                    }
                    objMainMask.ShowTab(MainMask.TabPagesEnum.EmailAccount);
                    break;
                // Help and OnlineDocumentation draw nothing. Because the loop above has already
                // hidden every control, selecting either one leaves Parent empty.
                case Modules.Help:
                case Modules.OnlineDocumentation:
                    break;

                case Modules.Main:
                    if (objMainMask == null)
                    {
                        objMainMask = new MainMask();
                        objMainMask.Parent = Parent;
                        objMainMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objMainMask.Visible = true;
                        objMainMask.ShowTab(MainMask.TabPagesEnum.Home);
                    }
                    break;

                case Modules.Settings:
                    if (objMainMask == null)
                    {
                        objMainMask = new MainMask();
                        objMainMask.Parent = Parent;
                        objMainMask.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        objMainMask.Visible = true;
                    }
                    objMainMask.ShowTab(MainMask.TabPagesEnum.Settings);
                    break;
                #endregion
            }
        }

        #endregion

        #region Modules

        /// <summary>
        /// Cached masks, one per screen. Each stays null until its module is first shown and is
        /// never cleared afterwards.
        /// </summary>
        private CostsMask objCostsMask;
        private IncomeMask objIncomeMask;
        private ProfitMask objProfitMask;

        private LinkExchangeMask objPartnersMask;
        private ContactsMask objContactsMask;

        private MainAdvertiserMask objAdvertiserMask;
        private MainPublisherMask objPublisherMask;

        private ManageWebsitesMask objManageWebsitesMask;
        private SeoMask objSeoMask;

        /// <summary>
        /// Shared by every tab of the main screen.
        /// </summary>
        private MainMask objMainMask;

        #endregion
    }
}
