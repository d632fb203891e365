using System.Globalization;
using System.Windows.Forms;

namespace Cube.Controls
{
    /// <summary>
    /// Text box of the sub-masks. FieldDataType "integer" takes only digits, "double" digits and
    /// a single decimal separator of the culture, "string" any text; FieldMandatory marks a
    /// required field.
    /// </summary>
    public class InputField : TextBox
    {
        private string strFieldDataType = "string";
        private bool blnFieldMandatory;

        public string FieldDataType
        {
            get { return strFieldDataType; }
            set { strFieldDataType = value; }
        }

        public bool FieldMandatory
        {
            get { return blnFieldMandatory; }
            set { blnFieldMandatory = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control keys such as backspace always pass.
            if (!char.IsControl(e.KeyChar)) {
                if (strFieldDataType == "integer" && !char.IsDigit(e.KeyChar)) {
                    e.Handled = true;
                }
                else if (strFieldDataType == "double" && !char.IsDigit(e.KeyChar)
                    && (e.KeyChar.ToString() != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                        || Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }
    }
}
