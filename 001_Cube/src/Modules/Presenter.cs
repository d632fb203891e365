using System;
using System.Drawing;
using System.Windows.Forms;
using Cube.User;

namespace Cube.Modules
{
    /// <summary>
    /// Base of the presenters: shows their sub-masks the way the OpenInNewDialog setting asks.
    /// </summary>
    public class Presenter
    {
        /// <summary>
        /// "True" shows the sub-mask in a window of its own, closed when the sub-mask is disposed;
        /// otherwise it is placed centred over the parent mask until it is disposed. Either way it
        /// returns at once, so the caller can still fill the sub-mask's lists.
        /// </summary>
        protected void ShowSubMask(UserControl subMask, UserControl parentMask)
        {
            if (Settings.Instance.GetSetting("OpenInNewDialog", "False") == "True") {
                Form dialog = new Form();
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MaximizeBox = false;
                dialog.MinimizeBox = false;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.ClientSize = subMask.Size;
                subMask.Dock = DockStyle.Fill;
                dialog.Controls.Add(subMask);
                subMask.Disposed += delegate(object sender, EventArgs e) {
                    if (!dialog.Disposing && !dialog.IsDisposed) {
                        dialog.Close();
                    }
                };
                dialog.Show(parentMask.FindForm());
            }
            else {
                subMask.Parent = parentMask;
                subMask.Location = new Point((parentMask.Width - subMask.Width) / 2, (parentMask.Height - subMask.Height) / 2);
                subMask.BringToFront();
            }
        }
    }
}
