using System.Windows.Forms;
namespace Mod.Partners.Masks.SubMasks
{
    /// <summary>
    /// Sub-mask that only resizes the inherited title. It adds no fields of its own and is opened
    /// by the presenter's Details action.
    /// </summary>
    public class DetailsMask : Cube.Modules.Masks.BaseSubMask
    {
        public DetailsMask()
        {
            this.InitializeComponent();
        }
        
        #region refering to WinForms

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(235, 36);
            // 
            // DetailsMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DetailsMask";
            this.Size = new System.Drawing.Size(454, 218);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Variables

        private System.ComponentModel.IContainer components;
        #endregion

        #endregion
    }
}
