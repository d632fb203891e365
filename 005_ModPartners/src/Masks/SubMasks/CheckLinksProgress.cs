/*
 * Shows the progress of a link check run as a sub-mask, with a progress bar, counters for total,
 * checked and remaining websites, and the name being checked. A caller pushes values through
 * write-only properties, and each of them only updates a label or the bar. A caller can also
 * attach to CancelCheck, which is raised when the control is disposed, so closing the sub-mask can
 * stop the work behind it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cube.Controls.ProgressBar;

namespace Mod.Partners.Masks.SubMasks
{
    public class CheckLinksProgress : Cube.Modules.Masks.BaseSubMask
    {
        #region Event Handlers
        /// <summary>
        /// A public delegate field rather than an event; the Disposed handler invokes it with the
        /// same sender and arguments it receives.
        /// </summary>
        public EventHandler CancelCheck;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        public CheckLinksProgress()
        {
            InitializeComponent();
            this.lblTitle.Text = "Checking links";
            // Disables the second item of the toolbar that the base sub-mask supplies.
            this.Toolbar.Items[1].Enabled = false;
            // Closing the sub-mask disposes it, which cancels the check.
            this.Disposed += new EventHandler(CheckLinksProgress_Disposed);
        }
        #endregion

        private void CheckLinksProgress_Disposed(object sender, EventArgs e)
        {
            CancelCheck(sender, e);
        }

        #region Properties
        /// <summary>
        /// Write-only; the value goes straight to the bar. Only exactly 100 replaces the "Please
        /// wait..." text with "Done!"; any other value leaves the message as it was.
        /// </summary>
        public int SetProgressValue
        {
            set
            {
                this.ProgressBar.SetValue = value;
                if (value == 100)
                    this.lblMessage.Text = "Done!";
            }
        }

        /// <summary>
        /// Like the setters below it, this only turns the number into label text; keeping total,
        /// checked and remaining consistent with each other is up to the caller.
        /// </summary>
        public int TotalWebsites
        {
            set
            {
                fldTotal.Text = value.ToString();
            }
        }

        public int CheckedWebsites
        {
            set
            {
                fldChecked.Text = value.ToString();
            }
        }

        public int RemainingWebsites
        {
            set
            {
                fldRemaining.Text = value.ToString();
            }
        }
        /// <summary>
        /// Shown in a fixed-width label that is not auto-sized, so a long name is cut to the
        /// 152-pixel width.
        /// </summary>
        public string CurrentWebsite
        {
            set
            {
                fldCurrent.Text = value.ToString();
            }
        }
        #endregion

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
            this.ProgressBar = new Cube.Controls.ProgressBar.BaseProgressBar();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.fldTotal = new System.Windows.Forms.Label();
            this.lblChecked = new System.Windows.Forms.Label();
            this.fldChecked = new System.Windows.Forms.Label();
            this.lblRemaining = new System.Windows.Forms.Label();
            this.fldRemaining = new System.Windows.Forms.Label();
            this.fldCurrent = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(240, 36);
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(3, 105);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.SetValue = 0;
            this.ProgressBar.Size = new System.Drawing.Size(425, 21);
            this.ProgressBar.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(3, 49);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(86, 16);
            this.lblMessage.TabIndex = 11;
            this.lblMessage.Text = "Please wait...";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(126, 52);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(78, 13);
            this.lblTotal.TabIndex = 12;
            this.lblTotal.Text = "Total websites:";
            // 
            // fldTotal
            // 
            this.fldTotal.AutoSize = true;
            this.fldTotal.Location = new System.Drawing.Point(210, 52);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(13, 13);
            this.fldTotal.TabIndex = 13;
            this.fldTotal.Text = "0";
            // 
            // lblChecked
            // 
            this.lblChecked.AutoSize = true;
            this.lblChecked.Location = new System.Drawing.Point(126, 65);
            this.lblChecked.Name = "lblChecked";
            this.lblChecked.Size = new System.Drawing.Size(53, 13);
            this.lblChecked.TabIndex = 14;
            this.lblChecked.Text = "Checked:";
            // 
            // fldChecked
            // 
            this.fldChecked.AutoSize = true;
            this.fldChecked.Location = new System.Drawing.Point(210, 65);
            this.fldChecked.Name = "fldChecked";
            this.fldChecked.Size = new System.Drawing.Size(13, 13);
            this.fldChecked.TabIndex = 15;
            this.fldChecked.Text = "0";
            // 
            // lblRemaining
            // 
            this.lblRemaining.AutoSize = true;
            this.lblRemaining.Location = new System.Drawing.Point(126, 78);
            this.lblRemaining.Name = "lblRemaining";
            this.lblRemaining.Size = new System.Drawing.Size(60, 13);
            this.lblRemaining.TabIndex = 16;
            this.lblRemaining.Text = "Remaining:";
            // 
            // fldRemaining
            // 
            this.fldRemaining.AutoSize = true;
            this.fldRemaining.Location = new System.Drawing.Point(210, 78);
            this.fldRemaining.Name = "fldRemaining";
            this.fldRemaining.Size = new System.Drawing.Size(13, 13);
            this.fldRemaining.TabIndex = 17;
            this.fldRemaining.Text = "0";
            // 
            // fldCurrent
            // 
            this.fldCurrent.Location = new System.Drawing.Point(276, 78);
            this.fldCurrent.Name = "fldCurrent";
            this.fldCurrent.Size = new System.Drawing.Size(152, 13);
            this.fldCurrent.TabIndex = 19;
            this.fldCurrent.Text = "In progress...";
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(276, 52);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(55, 13);
            this.lblCurrent.TabIndex = 18;
            this.lblCurrent.Text = "Checking:";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(3, 139);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(425, 48);
            this.lblInfo.TabIndex = 20;
            this.lblInfo.Text = "Cubeit checks if your partners have removed your link. Please wait untill the web" +
                "sites are checked. This may take few minutes, depending on your internet connec" +
                "tion.";
            // 
            // CheckLinksProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fldCurrent);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.fldRemaining);
            this.Controls.Add(this.lblRemaining);
            this.Controls.Add(this.fldChecked);
            this.Controls.Add(this.lblChecked);
            this.Controls.Add(this.fldTotal);
            this.Controls.Add(this.lblTotal);
            this.Name = "CheckLinksProgress";
            this.Size = new System.Drawing.Size(447, 195);
            this.Controls.SetChildIndex(this.lblTotal, 0);
            this.Controls.SetChildIndex(this.fldTotal, 0);
            this.Controls.SetChildIndex(this.lblChecked, 0);
            this.Controls.SetChildIndex(this.fldChecked, 0);
            this.Controls.SetChildIndex(this.lblRemaining, 0);
            this.Controls.SetChildIndex(this.fldRemaining, 0);
            this.Controls.SetChildIndex(this.lblCurrent, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.ProgressBar, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.fldCurrent, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cube.Controls.ProgressBar.BaseProgressBar ProgressBar;
        private Label lblMessage;
        #endregion
        private Label lblTotal;
        private Label fldTotal;
        private Label lblChecked;
        private Label fldChecked;
        private Label lblRemaining;
        private Label fldRemaining;
        private Label fldCurrent;
        private Label lblCurrent;
        private Label lblInfo;

    }
}
