using System.Windows.Forms;

using Cube;
using Cube.User;
using Cube.Modules.Mail;

using Mod.Partners.Model;
using Mod.Partners.Masks;
using Mod.Partners.Data;
using Mod.Partners.View;


namespace Mod.Partners.Presenter
{
    /// <summary>
    /// Has no members; the constructor does nothing.
    /// </summary>
    public class AutoMailSenderPresenter 
    {
        
        public AutoMailSenderPresenter()
        {
        }
    }
}
