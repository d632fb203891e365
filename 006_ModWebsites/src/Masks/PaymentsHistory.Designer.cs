namespace Mod.Websites.Masks
{
    partial class PaymentsHistory
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			this.listPayments = new System.Windows.Forms.ListView();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listPayments
			// 
			this.listPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader21,
            this.columnHeader5});
			this.listPayments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listPayments.FullRowSelect = true;
			this.listPayments.GridLines = true;
			this.listPayments.HideSelection = false;
			this.listPayments.Location = new System.Drawing.Point(0, 0);
			this.listPayments.MultiSelect = false;
			this.listPayments.Name = "listPayments";
			this.listPayments.Size = new System.Drawing.Size(655, 390);
			this.listPayments.TabIndex = 15;
			this.listPayments.UseCompatibleStateImageBehavior = false;
			this.listPayments.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "ID";
			this.columnHeader11.Width = 30;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Description";
			this.columnHeader12.Width = 250;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Payed until";
			this.columnHeader13.Width = 140;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "Costs";
			this.columnHeader14.Width = 80;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Payment date";
			this.columnHeader21.Width = 140;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Payed for";
			this.columnHeader5.Width = 100;
			// 
			// PaymentsHistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listPayments);
			this.Name = "PaymentsHistory";
			this.Size = new System.Drawing.Size(655, 390);
			this.Load += new System.EventHandler(this.PaymentsHistory_Load);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listPayments;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
