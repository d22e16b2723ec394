using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FloatingRuler
{
	/// <summary>
	/// Tells how to use the ruler. Opened by Help on the ruler's right-click menu.
	/// </summary>
	public class Help : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtHelp;
		private System.ComponentModel.Container components = null;

		public Help()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// components exists only when the designer adds non-visual components, so it can be
			// null; it is disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtHelp = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtHelp
			// 
			this.txtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHelp.Multiline = true;
			this.txtHelp.Name = "txtHelp";
			this.txtHelp.ReadOnly = true;
			this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtHelp.TabIndex = 0;
			this.txtHelp.Text = "Floating Ruler stays on top of other windows. Its see-through panel is crossed by a horizontal and a vertical line; the title shows their absolute (screen) and relative (panel) position.\r\n\r\n" +
				"Width, Height: the size of the window.\r\n" +
				"Pos X, Pos Y: the position of the window on the screen.\r\n" +
				"X Axis: the offset of the horizontal line from the top of the panel.\r\n" +
				"Y Axis: the offset of the vertical line from the left of the panel.\r\n" +
				"X Width, Y Width: the thickness of the horizontal and of the vertical line.\r\n\r\n" +
				"The left scale moves the horizontal line and the top scale the vertical line: click a scale to put its line there, or drag its red pointer.\r\n\r\n" +
				"Click to change axis colors: picks the colour of both lines.\r\n" +
				"Add current settings: stores size, line offsets, position, thicknesses and colour in the list.\r\n" +
				"Select a setting: applies a stored setting.\r\n" +
				"Remove selected setting: takes the selected setting out of the list.\r\n" +
				"The button below them switches the panel between see-through and solid.\r\n" +
				"Maximize/Restore and Close: at the top right.\r\n\r\n" +
				"Drag any bare part of the window to move it. Right-click the window and choose Help to see this text.";
			// 
			// Help
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 320);
			this.Controls.Add(this.txtHelp);
			this.Name = "Help";
			this.Text = "Help";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
