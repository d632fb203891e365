using System.Windows.Forms;

namespace Cube.Forms
{
    /// <summary>
    /// Panel of the left menu that holds one group: its ExplorerGroupHeader and the ExplorerMenu
    /// items, which the header collapses by changing this panel's height.
    /// </summary>
    public class ExplorerGroup : Panel
    {
    }
}
