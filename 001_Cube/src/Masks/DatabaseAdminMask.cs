using System.ComponentModel;
using System.Windows.Forms;

namespace Cube.Masks
{
    /// <summary>
    /// User control for the database administration mask.
    /// </summary>
    public class DatabaseAdminMask : UserControl
    {
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only set by designer code that creates components; when it is null
            // there is nothing beyond the base control to release.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is called even when disposing is false, so UserControl can still
            // release its own handle.
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// Needed to generate this control easily through the Visual Studio Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DatabaseAdminMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DatabaseAdminMask";
            this.Size = new System.Drawing.Size(655, 390);
            this.ResumeLayout(false);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the DatabaseAdminMask.
        /// </summary>
        public DatabaseAdminMask()
        {
            // Must run first in the constructor so that the designer-defined size and scaling are
            // applied before the control is used.
            InitializeComponent();
        }

        #endregion
    }
}
