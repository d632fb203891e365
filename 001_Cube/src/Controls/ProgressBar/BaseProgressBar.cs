namespace Cube.Controls.ProgressBar
{
    /// <summary>
    /// Progress bar from 0 to 100 that the link check sets through SetValue.
    /// </summary>
    public class BaseProgressBar : System.Windows.Forms.ProgressBar
    {
        public BaseProgressBar()
        {
            this.Minimum = 0;
            this.Maximum = 100;
        }

        public int SetValue
        {
            set { this.Value = value; }
        }
    }
}
