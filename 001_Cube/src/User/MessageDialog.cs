using System;
using System.Windows.Forms;

namespace Cube.User
{
    /// <summary>
    /// Message boxes whose texts come from Messages by RES code.
    /// </summary>
    public class MessageDialog
    {
        public static void Error(Exception ex)
        {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Info(string code)
        {
            MessageBox.Show(Messages.GetMessage(code), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true when the user answers Yes.
        /// </summary>
        public static bool Question(string code)
        {
            return MessageBox.Show(Messages.GetMessage(code), "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
