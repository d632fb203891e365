/*
 * Declares an empty class whose parameterless constructor does nothing and holds no state.
 */
namespace Mod.Advertising
{
    class CampaignsManager
    {
        public CampaignsManager()
        {

        }
    }
}
