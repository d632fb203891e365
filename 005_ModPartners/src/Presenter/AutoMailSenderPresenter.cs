/*
 * A presenter class with only an empty constructor; it holds no state and handles no events.
 */
using System.Windows.Forms;

using Cube;
using Cube.User;

using Mod.Partners.Model;
using Mod.Partners.Masks;
using Mod.Partners.View;


namespace Mod.Partners.Presenter
{
    public class AutoMailSenderPresenter 
    {
        
        public AutoMailSenderPresenter()
        {
        }
    }
}
