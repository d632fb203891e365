using System;
using System.Drawing;
using System.Windows.Forms;
using Cube.User;

namespace Cube.Modules.Masks
{
    /// <summary>
    /// Base of the masks: sets up their toolbars from the ToolbarIconSize and ToolbarDisplayStyle
    /// settings.
    /// </summary>
    public class BaseMask : UserControl
    {
        /// <summary>
        /// Each button with a Tag gets the icon GetIconsPath + tag + "_" + size + ".png" and the
        /// display style; size is "16" or "32".
        /// </summary>
        public void InitializeToolbar(ToolStrip toolbar)
        {
            int size = Convert.ToInt32(Settings.Instance.GetSetting("ToolbarIconSize", "32"));
            ToolStripItemDisplayStyle style = (ToolStripItemDisplayStyle)Enum.Parse(typeof(ToolStripItemDisplayStyle), Settings.Instance.GetSetting("ToolbarDisplayStyle", "ImageAndText"));

            foreach (ToolStripItem button in toolbar.Items) {
                if (button.Tag != null) {
                    button.Image = Image.FromFile(string.Concat(Paths.GetIconsPath, button.Tag, "_", size, ".png"));
                    button.DisplayStyle = style;
                }
            }
            toolbar.ImageScalingSize = new Size(size, size);
        }
    }
}
