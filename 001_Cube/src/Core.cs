/*
 * Acts as a lazily created, lock-guarded single instance. Its Run applies the saved language and
 * creates the database tables when the database file is missing. It then starts a version check
 * whose shutdown request is forwarded through CloseCubeit.
 */
using Cube.Setup.Install;
using Cube.Setup.Upgrade;
using Cube.User;
using System;
using System.IO;

namespace Cube
{
    public sealed class Core
    {
        #region events

        public EventHandler CloseCubeit;

        #endregion events

        #region constructor

        private static Core instance = null;
        /// <summary>
        /// Every read of Instance takes this lock, so two threads cannot both see null and each
        /// build a Core.
        /// </summary>
        private static readonly object padlock = new object();

        private Core()
        {
            instance = this;
        }

        public static Core Instance
        {
            get {
                lock (padlock) {
                    if (instance == null) {
                        instance = new Core();
                    }

                    return instance;
                }
            }
        }
        #endregion constructor

        public void Run()
        {
            // Load translations
            Messages.SetLanguage(Settings.Instance.GetSetting("Language", "english"));

            // Table creation runs only when the file is absent; an existing file is used as it is.
            if (!File.Exists(Paths.GetApplicationPath + "Cube.db")) {
                SetupDatabase setup = new SetupDatabase();
                setup.CreateTables();
            }

            CheckForNewVersion checker = new CheckForNewVersion();
            checker.Start();
            checker.ApplicationMustShutDown += new System.EventHandler(ShutDownApp);
        }

        private void ShutDownApp(object sender, EventArgs e)
        {
            // CloseCubeit is invoked without a null check, so a caller must assign it before the
            // version check asks for shutdown.
            CloseCubeit(sender, e);
        }
    }
}
