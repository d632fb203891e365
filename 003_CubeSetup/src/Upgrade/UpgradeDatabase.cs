namespace Cube.Setup.Upgrade
{
    public class UpgradeDatabase
    {
        /// <summary>
        /// Has no state, so constructing it has no effect.
        /// </summary>
        public UpgradeDatabase()
        {
        }
    }
}
