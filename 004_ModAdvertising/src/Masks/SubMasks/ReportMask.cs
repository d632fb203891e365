/*
 * Re-raises its base class's OnSave event as Generate, so any subscriber to Generate reacts to the
 * sub-mask's save action. Apart from that, it only sizes the inherited lblTitle and itself.
 */
using Cube.Modules.Masks;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mod.Advertising.Masks.SubMasks
{
    public class ReportMask : BaseSubMask
    {
        #region Attributes

        private System.ComponentModel.IContainer components;

        #endregion

        #region EventHandlers

        public event EventHandler Generate;

        #endregion

        #region Constructors

        public ReportMask()
        {
            InitializeComponent();

            base.OnSave += Save;
        }

        #endregion

        #region Event Handlers
        
        void Save(object sender, EventArgs e)
        {
            // Passes the original sender and arguments through unchanged. There is no null check,
            // so a Generate handler must be attached before OnSave fires.
            Generate(sender, e);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new Size(457, 36);
            // 
            // ReportMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ReportMask";
            this.Size = new Size(557, 242);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
