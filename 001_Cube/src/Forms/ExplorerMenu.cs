/*
 * A themed menu entry that shows hover images and passes label clicks on as clicks on the control
 * itself. On Load it puts an icon on the label, read from the icons folder using the control's Tag
 * as the file name. Mouse enter loads left, right and background hover bitmaps, and mouse leave
 * clears them.
 */
using System;
using System.Windows.Forms;
using Cube.User;

namespace Cube.Forms
{
	public class ExplorerMenu : UserControl
	{
		private System.Windows.Forms.Label MenuText;
		private System.Windows.Forms.PictureBox leftPictureBox;
		private System.Windows.Forms.PictureBox rightPictureBox;
		private System.ComponentModel.IContainer components;

		public ExplorerMenu()
		{
			InitializeComponent();
		}
		public string SetText
		{
			set{
				MenuText.Text =value;
			}
			get{
				return MenuText.Text ;
			}
		}
		private void MenuText_MouseEnter(object sender, System.EventArgs e)
		{
			// A new set of bitmaps is read from disk on every enter.
			leftPictureBox.Image		= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/leftmenu-hover.bmp");
			rightPictureBox.Image		= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/rightmenu-hover.bmp");
			BackgroundImage				= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/menu-hover.bmp");
		}
		private void MenuText_MouseLeave(object sender, System.EventArgs e)
		{
			leftPictureBox.Image		= null;
			rightPictureBox.Image		= null;
			BackgroundImage				= null;
		}
		private void MenuText_Click(object sender, System.EventArgs e)
		{
			// The label fills the control, so most clicks land on it. Re-raising Click on this
			// control lets subscribers to the menu entry receive them.
			InvokeOnClick (this,e);
		}
		private void ExplorerMenu_Load(object sender, System.EventArgs e)
		{
			MenuText.ImageAlign			= System.Drawing.ContentAlignment.MiddleLeft;
			// Tag must be set before Load. For example, Tag "mail" gives GetIconsPath +
			// "mail.png".
			MenuText.Image				= System.Drawing.Image.FromFile (Paths.GetIconsPath +this.Tag + @".png");
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.MenuText = new System.Windows.Forms.Label();
			this.leftPictureBox = new System.Windows.Forms.PictureBox();
			this.rightPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// MenuText
			// 
			this.MenuText.BackColor = System.Drawing.Color.Transparent;
			this.MenuText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MenuText.Location = new System.Drawing.Point(10, 0);
			this.MenuText.Name = "MenuText";
			this.MenuText.Size = new System.Drawing.Size(158, 23);
			this.MenuText.TabIndex = 0;
			this.MenuText.Text = "Menu text";
			this.MenuText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MenuText.Click += new System.EventHandler(this.MenuText_Click);
			this.MenuText.MouseEnter += new System.EventHandler(this.MenuText_MouseEnter);
			this.MenuText.MouseLeave += new System.EventHandler(this.MenuText_MouseLeave);
			// 
			// leftPictureBox
			// 
			this.leftPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPictureBox.Location = new System.Drawing.Point(0, 0);
			this.leftPictureBox.Name = "leftPictureBox";
			this.leftPictureBox.Size = new System.Drawing.Size(10, 23);
			this.leftPictureBox.TabIndex = 1;
			this.leftPictureBox.TabStop = false;
			// 
			// rightPictureBox
			// 
			this.rightPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightPictureBox.Location = new System.Drawing.Point(168, 0);
			this.rightPictureBox.Name = "rightPictureBox";
			this.rightPictureBox.Size = new System.Drawing.Size(10, 23);
			this.rightPictureBox.TabIndex = 2;
			this.rightPictureBox.TabStop = false;
			// 
			// ExplorerMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.MenuText);
			this.Controls.Add(this.rightPictureBox);
			this.Controls.Add(this.leftPictureBox);
			this.Name = "ExplorerMenu";
			this.Size = new System.Drawing.Size(178, 23);
			this.Load += new System.EventHandler(this.ExplorerMenu_Load);
			((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
