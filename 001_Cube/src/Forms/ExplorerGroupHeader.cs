/*
 * A themed header strip that collapses and expands the control it sits in. The constructor loads
 * left, right and background bitmaps from the theme folder. A mouse-down on the label toggles the
 * parent's height between 28 pixels and the height it had before collapsing, and swaps the
 * background between the open and closed images.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Cube.User;

namespace Cube.Forms
{
	public class ExplorerGroupHeader : UserControl
	{
		private System.Windows.Forms.Label MenuText;
		private System.Windows.Forms.PictureBox rightPictureBox;
		private System.Windows.Forms.PictureBox leftPictureBox;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Parent height saved when collapsing and restored on the next click.
		/// </summary>
		private int intParentHeight;

		public ExplorerGroupHeader()
		{
			InitializeComponent();
			leftPictureBox.Image		= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/header-menu-left.bmp");
			rightPictureBox.Image		= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/header-menu-right.bmp");
			BackgroundImage				= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/header-menu.bmp");
		}
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The images loaded from the theme files are released with the control.
				leftPictureBox.Image.Dispose();
				rightPictureBox.Image.Dispose();
				BackgroundImage.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.MenuText = new System.Windows.Forms.Label();
			this.rightPictureBox = new System.Windows.Forms.PictureBox();
			this.leftPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// MenuText
			// 
			this.MenuText.BackColor = System.Drawing.Color.Transparent;
			this.MenuText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MenuText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MenuText.Location = new System.Drawing.Point(10, 0);
			this.MenuText.Name = "MenuText";
			this.MenuText.Size = new System.Drawing.Size(163, 24);
			this.MenuText.TabIndex = 3;
			this.MenuText.Text = "Menu text";
			this.MenuText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.MenuText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MenuText_MouseDown);
			// 
			// rightPictureBox
			// 
			this.rightPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightPictureBox.Location = new System.Drawing.Point(173, 0);
			this.rightPictureBox.Name = "rightPictureBox";
			this.rightPictureBox.Size = new System.Drawing.Size(10, 24);
			this.rightPictureBox.TabIndex = 5;
			this.rightPictureBox.TabStop = false;
			// 
			// leftPictureBox
			// 
			this.leftPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPictureBox.Location = new System.Drawing.Point(0, 0);
			this.leftPictureBox.Name = "leftPictureBox";
			this.leftPictureBox.Size = new System.Drawing.Size(10, 24);
			this.leftPictureBox.TabIndex = 4;
			this.leftPictureBox.TabStop = false;
			// 
			// ExplorerGroupHeader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.MenuText);
			this.Controls.Add(this.rightPictureBox);
			this.Controls.Add(this.leftPictureBox);
			this.Name = "ExplorerGroupHeader";
			this.Size = new System.Drawing.Size(183, 24);
			((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		public string SetText{
			set{
				MenuText.Text =value;
			}
			get{
				return MenuText.Text ;
			}
		}
		private void MenuText_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A parent height of exactly 28 is read as collapsed, and any other height as
			// expanded. For example, a 200-pixel parent is saved as 200 and shrunk to 28, then
			// restored to 200 on the next click.
			if(Parent.Height ==28)
			{
				Parent.Height =intParentHeight;				
				// The old background is disposed before its replacement is loaded, so each toggle
				// holds only one background bitmap.
				BackgroundImage.Dispose();
				BackgroundImage				= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/header-menu.bmp");
			}else{
				intParentHeight=Parent.Height ;
				Parent.Height =28;
				BackgroundImage.Dispose();
				BackgroundImage				= System.Drawing.Image.FromFile (Paths.GetThemePath + @"/header-menu-closed.bmp");
			}
		}
	}
}
