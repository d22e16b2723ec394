/*
 * Shows a topmost, resizable window with a see-through panel crossed by a horizontal line pbxX and
 * a vertical line pbxY, and reports their positions. The panel is painted Magenta, the form's
 * TransparencyKey, so the screen shows through it. The vertical gauge dgY places pbxX and the
 * horizontal gauge dgX places pbxY, treating each pointer value as a percentage of the panel's
 * height or width. Spinner handlers push values into the form, while LocationChanged and
 * updateTitle copy them back. Settings are kept in cbxSettings as nine comma-separated fields and
 * restored in the same order.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace FloatingRuler
{
	public class FloatingRuler : System.Windows.Forms.Form
	{
		/// <summary>
		/// Message and hit-test codes used by WndProc, which turns an HTCLIENT answer into
		/// HTCAPTION.
		/// </summary>
		private const int	WM_NCHITTEST 	= 0x0084; 
		private const int	HTCLIENT 		= 1;
		private const int	HTCAPTION 		= 2;
		/// <summary>
		/// Holds the form's height in pixels, not a step size: its handler assigns the value
		/// straight to Height. The range is 50 to 3600.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudHeightIncrease;
		/// <summary>
		/// Holds the form's width in pixels, assigned directly to Width. The range is 161 to 3600.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudWidthIncrease;
		private System.Windows.Forms.NumericUpDown nudY;
		private System.Windows.Forms.NumericUpDown nudX;
		/// <summary>
		/// Magenta background, equal to the form's TransparencyKey. Both lines are its children, so
		/// their Top and Left are offsets inside this panel.
		/// </summary>
		private System.Windows.Forms.Panel pnlTransparent;
		private System.Windows.Forms.Panel pnlB;
		private System.Windows.Forms.ToolTip ttpTips;
		private System.Windows.Forms.PictureBox pbxY;
		private System.Windows.Forms.PictureBox pbxX;
		private System.Windows.Forms.NumericUpDown nudLineX;
		private System.Windows.Forms.NumericUpDown nudLineY;
		private System.Windows.Forms.ContextMenu ctxMenu;
		private System.Windows.Forms.MenuItem cmiHelp;
		private System.Windows.Forms.ColorDialog clrColor;
		private System.Windows.Forms.ImageList imlImages16;
		private System.Windows.Forms.PictureBox pbxMaxRestore24;
		private System.Windows.Forms.ImageList imlImages24;
		private System.Windows.Forms.PictureBox pbxColor;
		private System.Windows.Forms.PictureBox pbxClose;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.Label lblXWidth;
		private System.Windows.Forms.Label lblYWidth;
		/// <summary>
		/// Vertical gauge whose pointer sets pbxX.Top. Its scale is Reversed.
		/// </summary>
		private Dundas.Gauges.WinControl.GaugeContainer dgY;
		private System.Windows.Forms.PictureBox pbxOptions;
		/// <summary>
		/// Horizontal gauge whose pointer sets pbxY.Left.
		/// </summary>
		private Dundas.Gauges.WinControl.GaugeContainer dgX;
		private System.Windows.Forms.NumericUpDown nudXAxis;
		private System.Windows.Forms.Label lblYAxis;
		private System.Windows.Forms.Label lblXAxis;
		private System.Windows.Forms.NumericUpDown nudYAxis;
		private System.Windows.Forms.PictureBox pbxAdd;
		private System.Windows.Forms.PictureBox pbxRemove;
		private System.Windows.Forms.ComboBox cbxSettings;
		private System.Windows.Forms.Button btnTransparency;
		private System.ComponentModel.IContainer components;
 
		#region External Declartions
		[DllImport("user32.dll")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		[DllImport("coredll.dll", SetLastError=true) ]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		#endregion
		 
		#region Window Stlyes
		[Flags]
		public enum WindowStyles : uint
		{
			WS_OVERLAPPED =	 	0x00000000,
			WS_POPUP =  		0x80000000,
			WS_CHILD =  		0x40000000,
			WS_MINIMIZE =  		0x20000000,
			WS_VISIBLE = 		0x10000000,
			WS_DISABLED =	 	0x08000000,
			WS_CLIPSIBLINGS =  	0x04000000,
			WS_CLIPCHILDREN =  	0x02000000,
			WS_MAXIMIZE =  		0x01000000,
			WS_BORDER =  		0x00800000,
			WS_DLGFRAME =  		0x00400000,
			WS_VSCROLL =  		0x00200000,
			WS_HSCROLL =  		0x00100000,
			WS_SYSMENU =  		0x00080000,
			WS_THICKFRAME = 	0x00040000,
			WS_GROUP = 			0x00020000,
			WS_TABSTOP =  		0x00010000,
			WS_MINIMIZEBOX = 	0x00020000,
			WS_MAXIMIZEBOX = 	0x00010000,
			WS_CAPTION =		0x00c00000,
			WS_TILED =  		0x00000000,
			WS_ICONIC =  		0x20000000,
			WS_SIZEBOX = 		0x00040000,
			WS_TILEDWINDOW =  	0x00CF0000,
			WS_OVERLAPPEDWINDOW =  0x00cf0000,
			WS_POPUPWINDOW =  		0x80880000,
			WS_CHILDWINDOW =  		0x40000000
		}
		#endregion
		 
		#region GWL
		/// <summary>
		/// Index values for the window-long calls above. The style index is -16 and the
		/// extended-style index is -20.
		/// </summary>
		public enum GWL : int
		{
			GWL_WNDPROC = -4,
			GWL_HINSTANCE = -6,
			GWL_HWNDPARENT = -8,
			GWL_STYLE = -16,
			GWL_EXSTYLE = -20,
			GWL_USERDATA = -21,
			GWL_ID = -12
		}
		#endregion

		public FloatingRuler()
		{
			InitializeComponent();
		}

		/// <summary>
		/// components owns the tooltip and both image lists, because they were constructed with it,
		/// so disposing it releases them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloatingRuler));
			Dundas.Gauges.WinControl.LinearGauge linearGauge1 = new Dundas.Gauges.WinControl.LinearGauge();
			Dundas.Gauges.WinControl.LinearPointer linearPointer1 = new Dundas.Gauges.WinControl.LinearPointer();
			Dundas.Gauges.WinControl.LinearScale linearScale1 = new Dundas.Gauges.WinControl.LinearScale();
			Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
			Dundas.Gauges.WinControl.LinearGauge linearGauge2 = new Dundas.Gauges.WinControl.LinearGauge();
			Dundas.Gauges.WinControl.LinearPointer linearPointer2 = new Dundas.Gauges.WinControl.LinearPointer();
			Dundas.Gauges.WinControl.LinearScale linearScale2 = new Dundas.Gauges.WinControl.LinearScale();
			Dundas.Gauges.WinControl.InputValue inputValue2 = new Dundas.Gauges.WinControl.InputValue();
			this.pbxY = new System.Windows.Forms.PictureBox();
			this.nudHeightIncrease = new System.Windows.Forms.NumericUpDown();
			this.nudY = new System.Windows.Forms.NumericUpDown();
			this.nudWidthIncrease = new System.Windows.Forms.NumericUpDown();
			this.nudX = new System.Windows.Forms.NumericUpDown();
			this.pnlTransparent = new System.Windows.Forms.Panel();
			this.pbxX = new System.Windows.Forms.PictureBox();
			this.pnlB = new System.Windows.Forms.Panel();
			this.ttpTips = new System.Windows.Forms.ToolTip(this.components);
			this.nudLineX = new System.Windows.Forms.NumericUpDown();
			this.nudLineY = new System.Windows.Forms.NumericUpDown();
			this.pbxMaxRestore24 = new System.Windows.Forms.PictureBox();
			this.pbxColor = new System.Windows.Forms.PictureBox();
			this.pbxClose = new System.Windows.Forms.PictureBox();
			this.nudYAxis = new System.Windows.Forms.NumericUpDown();
			this.nudXAxis = new System.Windows.Forms.NumericUpDown();
			this.pbxAdd = new System.Windows.Forms.PictureBox();
			this.pbxRemove = new System.Windows.Forms.PictureBox();
			this.cbxSettings = new System.Windows.Forms.ComboBox();
			this.ctxMenu = new System.Windows.Forms.ContextMenu();
			this.cmiHelp = new System.Windows.Forms.MenuItem();
			this.clrColor = new System.Windows.Forms.ColorDialog();
			this.imlImages16 = new System.Windows.Forms.ImageList(this.components);
			this.imlImages24 = new System.Windows.Forms.ImageList(this.components);
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblX = new System.Windows.Forms.Label();
			this.lblY = new System.Windows.Forms.Label();
			this.lblXWidth = new System.Windows.Forms.Label();
			this.lblYWidth = new System.Windows.Forms.Label();
			this.dgY = new Dundas.Gauges.WinControl.GaugeContainer();
			this.pbxOptions = new System.Windows.Forms.PictureBox();
			this.dgX = new Dundas.Gauges.WinControl.GaugeContainer();
			this.lblYAxis = new System.Windows.Forms.Label();
			this.lblXAxis = new System.Windows.Forms.Label();
			this.btnTransparency = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pbxY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeightIncrease)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWidthIncrease)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
			this.pnlTransparent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLineX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLineY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxMaxRestore24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudYAxis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudXAxis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxOptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgX)).BeginInit();
			this.SuspendLayout();
			// 
			// pbxY
			// 
			this.pbxY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.pbxY.BackColor = System.Drawing.Color.Black;
			this.pbxY.Location = new System.Drawing.Point(32, 0);
			this.pbxY.Name = "pbxY";
			this.pbxY.Size = new System.Drawing.Size(1, 584);
			this.pbxY.TabIndex = 1;
			this.pbxY.TabStop = false;
			// 
			// nudHeightIncrease
			// 
			this.nudHeightIncrease.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudHeightIncrease.Location = new System.Drawing.Point(54, 26);
			this.nudHeightIncrease.Maximum = new System.Decimal(new int[] {
																			  3600,
																			  0,
																			  0,
																			  0});
			this.nudHeightIncrease.Minimum = new System.Decimal(new int[] {
																			  50,
																			  0,
																			  0,
																			  0});
			this.nudHeightIncrease.Name = "nudHeightIncrease";
			this.nudHeightIncrease.Size = new System.Drawing.Size(42, 20);
			this.nudHeightIncrease.TabIndex = 2;
			this.ttpTips.SetToolTip(this.nudHeightIncrease, "Height");
			this.nudHeightIncrease.Value = new System.Decimal(new int[] {
																			50,
																			0,
																			0,
																			0});
			this.nudHeightIncrease.ValueChanged += new System.EventHandler(this.nudHeightIncrease_ValueChanged);
			// 
			// nudY
			// 
			this.nudY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudY.Location = new System.Drawing.Point(144, 26);
			this.nudY.Maximum = new System.Decimal(new int[] {
																 32767,
																 0,
																 0,
																 0});
			this.nudY.Minimum = new System.Decimal(new int[] {
																 32768,
																 0,
																 0,
																 -2147483648});
			this.nudY.Name = "nudY";
			this.nudY.Size = new System.Drawing.Size(40, 20);
			this.nudY.TabIndex = 6;
			this.ttpTips.SetToolTip(this.nudY, "Y");
			this.nudY.Value = new System.Decimal(new int[] {
															   50,
															   0,
															   0,
															   0});
			this.nudY.ValueChanged += new System.EventHandler(this.nudY_ValueChanged);
			// 
			// nudWidthIncrease
			// 
			this.nudWidthIncrease.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudWidthIncrease.Location = new System.Drawing.Point(54, 0);
			this.nudWidthIncrease.Maximum = new System.Decimal(new int[] {
																			 3600,
																			 0,
																			 0,
																			 0});
			this.nudWidthIncrease.Minimum = new System.Decimal(new int[] {
																			 161,
																			 0,
																			 0,
																			 0});
			this.nudWidthIncrease.Name = "nudWidthIncrease";
			this.nudWidthIncrease.Size = new System.Drawing.Size(42, 20);
			this.nudWidthIncrease.TabIndex = 1;
			this.ttpTips.SetToolTip(this.nudWidthIncrease, "Width");
			this.nudWidthIncrease.Value = new System.Decimal(new int[] {
																		   161,
																		   0,
																		   0,
																		   0});
			this.nudWidthIncrease.ValueChanged += new System.EventHandler(this.nudWidthIncrease_ValueChanged);
			// 
			// nudX
			// 
			this.nudX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudX.Location = new System.Drawing.Point(144, 0);
			this.nudX.Maximum = new System.Decimal(new int[] {
																 32767,
																 0,
																 0,
																 0});
			this.nudX.Minimum = new System.Decimal(new int[] {
																 32768,
																 0,
																 0,
																 -2147483648});
			this.nudX.Name = "nudX";
			this.nudX.Size = new System.Drawing.Size(40, 20);
			this.nudX.TabIndex = 5;
			this.ttpTips.SetToolTip(this.nudX, "X");
			this.nudX.Value = new System.Decimal(new int[] {
															   50,
															   0,
															   0,
															   0});
			this.nudX.ValueChanged += new System.EventHandler(this.nudX_ValueChanged);
			// 
			// pnlTransparent
			// 
			this.pnlTransparent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTransparent.BackColor = System.Drawing.Color.Magenta;
			this.pnlTransparent.Controls.Add(this.pbxX);
			this.pnlTransparent.Controls.Add(this.pbxY);
			this.pnlTransparent.Location = new System.Drawing.Point(20, 120);
			this.pnlTransparent.Name = "pnlTransparent";
			this.pnlTransparent.Size = new System.Drawing.Size(464, 378);
			this.pnlTransparent.TabIndex = 5;
			// 
			// pbxX
			// 
			this.pbxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pbxX.BackColor = System.Drawing.Color.Black;
			this.pbxX.Location = new System.Drawing.Point(0, 148);
			this.pbxX.Name = "pbxX";
			this.pbxX.Size = new System.Drawing.Size(463, 1);
			this.pbxX.TabIndex = 2;
			this.pbxX.TabStop = false;
			// 
			// pnlB
			// 
			this.pnlB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlB.BackColor = System.Drawing.SystemColors.ControlText;
			this.pnlB.Location = new System.Drawing.Point(0, 99);
			this.pnlB.Name = "pnlB";
			this.pnlB.Size = new System.Drawing.Size(479, 1);
			this.pnlB.TabIndex = 7;
			// 
			// nudLineX
			// 
			this.nudLineX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudLineX.Location = new System.Drawing.Point(144, 50);
			this.nudLineX.Maximum = new System.Decimal(new int[] {
																	 3600,
																	 0,
																	 0,
																	 0});
			this.nudLineX.Name = "nudLineX";
			this.nudLineX.Size = new System.Drawing.Size(40, 20);
			this.nudLineX.TabIndex = 7;
			this.ttpTips.SetToolTip(this.nudLineX, "Vertical Line Width");
			this.nudLineX.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudLineX.ValueChanged += new System.EventHandler(this.nudLineX_ValueChanged);
			// 
			// nudLineY
			// 
			this.nudLineY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudLineY.Location = new System.Drawing.Point(144, 74);
			this.nudLineY.Maximum = new System.Decimal(new int[] {
																	 3600,
																	 0,
																	 0,
																	 0});
			this.nudLineY.Name = "nudLineY";
			this.nudLineY.Size = new System.Drawing.Size(40, 20);
			this.nudLineY.TabIndex = 8;
			this.ttpTips.SetToolTip(this.nudLineY, "Horizontal Line Width");
			this.nudLineY.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudLineY.ValueChanged += new System.EventHandler(this.nudLineY_ValueChanged);
			// 
			// pbxMaxRestore24
			// 
			this.pbxMaxRestore24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pbxMaxRestore24.Location = new System.Drawing.Point(430, 2);
			this.pbxMaxRestore24.Name = "pbxMaxRestore24";
			this.pbxMaxRestore24.Size = new System.Drawing.Size(24, 24);
			this.pbxMaxRestore24.TabIndex = 15;
			this.pbxMaxRestore24.TabStop = false;
			this.ttpTips.SetToolTip(this.pbxMaxRestore24, "Maximize/Restore");
			this.pbxMaxRestore24.Click += new System.EventHandler(this.pbxMaxRestore24_Click);
			this.pbxMaxRestore24.MouseEnter += new System.EventHandler(this.pbxMaxRestore24_MouseEnter);
			this.pbxMaxRestore24.MouseLeave += new System.EventHandler(this.pbxMaxRestore24_MouseLeave);
			// 
			// pbxColor
			// 
			this.pbxColor.Image = ((System.Drawing.Image)(resources.GetObject("pbxColor.Image")));
			this.pbxColor.Location = new System.Drawing.Point(214, 2);
			this.pbxColor.Name = "pbxColor";
			this.pbxColor.Size = new System.Drawing.Size(24, 24);
			this.pbxColor.TabIndex = 16;
			this.pbxColor.TabStop = false;
			this.ttpTips.SetToolTip(this.pbxColor, "Click to change axis colors");
			this.pbxColor.Click += new System.EventHandler(this.pbxColor_Click);
			this.pbxColor.MouseEnter += new System.EventHandler(this.pbxColor_MouseEnter);
			this.pbxColor.MouseLeave += new System.EventHandler(this.pbxColor_MouseLeave);
			// 
			// pbxClose
			// 
			this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pbxClose.Image = ((System.Drawing.Image)(resources.GetObject("pbxClose.Image")));
			this.pbxClose.Location = new System.Drawing.Point(456, 2);
			this.pbxClose.Name = "pbxClose";
			this.pbxClose.Size = new System.Drawing.Size(24, 24);
			this.pbxClose.TabIndex = 17;
			this.pbxClose.TabStop = false;
			this.ttpTips.SetToolTip(this.pbxClose, "Close");
			this.pbxClose.Click += new System.EventHandler(this.pbxClose_Click);
			this.pbxClose.MouseEnter += new System.EventHandler(this.pbxClose_MouseEnter);
			this.pbxClose.MouseLeave += new System.EventHandler(this.pbxClose_MouseLeave);
			// 
			// nudYAxis
			// 
			this.nudYAxis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudYAxis.Location = new System.Drawing.Point(54, 74);
			this.nudYAxis.Maximum = new System.Decimal(new int[] {
																	 3600,
																	 0,
																	 0,
																	 0});
			this.nudYAxis.Minimum = new System.Decimal(new int[] {
																	 3600,
																	 0,
																	 0,
																	 -2147483648});
			this.nudYAxis.Name = "nudYAxis";
			this.nudYAxis.Size = new System.Drawing.Size(42, 20);
			this.nudYAxis.TabIndex = 4;
			this.ttpTips.SetToolTip(this.nudYAxis, "Horizontal Line Width");
			this.nudYAxis.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudYAxis.ValueChanged += new System.EventHandler(this.nudYAxis_ValueChanged);
			// 
			// nudXAxis
			// 
			this.nudXAxis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudXAxis.Location = new System.Drawing.Point(54, 50);
			this.nudXAxis.Maximum = new System.Decimal(new int[] {
																	 3600,
																	 0,
																	 0,
																	 0});
			this.nudXAxis.Minimum = new System.Decimal(new int[] {
																	 3600,
																	 0,
																	 0,
																	 -2147483648});
			this.nudXAxis.Name = "nudXAxis";
			this.nudXAxis.Size = new System.Drawing.Size(42, 20);
			this.nudXAxis.TabIndex = 3;
			this.ttpTips.SetToolTip(this.nudXAxis, "Vertical Line Width");
			this.nudXAxis.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudXAxis.ValueChanged += new System.EventHandler(this.nudXAxis_ValueChanged);
			// 
			// pbxAdd
			// 
			this.pbxAdd.Image = ((System.Drawing.Image)(resources.GetObject("pbxAdd.Image")));
			this.pbxAdd.Location = new System.Drawing.Point(188, 28);
			this.pbxAdd.Name = "pbxAdd";
			this.pbxAdd.Size = new System.Drawing.Size(24, 24);
			this.pbxAdd.TabIndex = 32;
			this.pbxAdd.TabStop = false;
			this.ttpTips.SetToolTip(this.pbxAdd, "Add current settings");
			this.pbxAdd.Click += new System.EventHandler(this.pbxAdd_Click);
			this.pbxAdd.MouseEnter += new System.EventHandler(this.pbxAdd_MouseEnter);
			this.pbxAdd.MouseLeave += new System.EventHandler(this.pbxAdd_MouseLeave);
			// 
			// pbxRemove
			// 
			this.pbxRemove.Image = ((System.Drawing.Image)(resources.GetObject("pbxRemove.Image")));
			this.pbxRemove.Location = new System.Drawing.Point(214, 28);
			this.pbxRemove.Name = "pbxRemove";
			this.pbxRemove.Size = new System.Drawing.Size(24, 24);
			this.pbxRemove.TabIndex = 33;
			this.pbxRemove.TabStop = false;
			this.ttpTips.SetToolTip(this.pbxRemove, "Remove selected setting");
			this.pbxRemove.Click += new System.EventHandler(this.pbxRemove_Click);
			this.pbxRemove.MouseEnter += new System.EventHandler(this.pbxRemove_MouseEnter);
			this.pbxRemove.MouseLeave += new System.EventHandler(this.pbxRemove_MouseLeave);
			// 
			// cbxSettings
			// 
			this.cbxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbxSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSettings.DropDownWidth = 150;
			this.cbxSettings.Location = new System.Drawing.Point(240, 26);
			this.cbxSettings.MaxDropDownItems = 20;
			this.cbxSettings.Name = "cbxSettings";
			this.cbxSettings.Size = new System.Drawing.Size(240, 21);
			this.cbxSettings.TabIndex = 9;
			this.ttpTips.SetToolTip(this.cbxSettings, "Select a setting");
			this.cbxSettings.SelectedIndexChanged += new System.EventHandler(this.cbxSettings_SelectedIndexChanged);
			// 
			// ctxMenu
			// 
			this.ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.cmiHelp});
			// 
			// cmiHelp
			// 
			this.cmiHelp.Index = 0;
			this.cmiHelp.Text = "Help";
			this.cmiHelp.Click += new System.EventHandler(this.cmiHelp_Click);
			// 
			// clrColor
			// 
			this.clrColor.FullOpen = true;
			// 
			// imlImages16
			// 
			this.imlImages16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlImages16.ImageStream")));
			this.imlImages16.TransparentColor = System.Drawing.Color.Magenta;
			this.imlImages16.Images.SetKeyName(0, "");
			this.imlImages16.Images.SetKeyName(1, "");
			// 
			// imlImages24
			// 
			this.imlImages24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlImages24.ImageStream")));
			this.imlImages24.TransparentColor = System.Drawing.Color.Magenta;
			this.imlImages24.Images.SetKeyName(0, "");
			this.imlImages24.Images.SetKeyName(1, "");
			this.imlImages24.Images.SetKeyName(2, "");
			this.imlImages24.Images.SetKeyName(3, "");
			this.imlImages24.Images.SetKeyName(4, "");
			this.imlImages24.Images.SetKeyName(5, "");
			this.imlImages24.Images.SetKeyName(6, "");
			this.imlImages24.Images.SetKeyName(7, "");
			this.imlImages24.Images.SetKeyName(8, "");
			this.imlImages24.Images.SetKeyName(9, "");
			this.imlImages24.Images.SetKeyName(10, "");
			this.imlImages24.Images.SetKeyName(11, "");
			this.imlImages24.Images.SetKeyName(12, "");
			this.imlImages24.Images.SetKeyName(13, "");
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(2, 2);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(48, 18);
			this.lblWidth.TabIndex = 19;
			this.lblWidth.Text = "Width";
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(2, 26);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(48, 18);
			this.lblHeight.TabIndex = 20;
			this.lblHeight.Text = "Height";
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(98, 2);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(44, 18);
			this.lblX.TabIndex = 21;
			this.lblX.Text = "Pos X";
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(98, 26);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(44, 18);
			this.lblY.TabIndex = 22;
			this.lblY.Text = "Pos Y";
			// 
			// lblXWidth
			// 
			this.lblXWidth.Location = new System.Drawing.Point(98, 50);
			this.lblXWidth.Name = "lblXWidth";
			this.lblXWidth.Size = new System.Drawing.Size(48, 18);
			this.lblXWidth.TabIndex = 23;
			this.lblXWidth.Text = "X Width";
			// 
			// lblYWidth
			// 
			this.lblYWidth.Location = new System.Drawing.Point(98, 74);
			this.lblYWidth.Name = "lblYWidth";
			this.lblYWidth.Size = new System.Drawing.Size(48, 18);
			this.lblYWidth.TabIndex = 24;
			this.lblYWidth.Text = "Y Width";
			// 
			// dgY
			// 
			this.dgY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.dgY.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
			this.dgY.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.None;
			this.dgY.BackFrame.FrameWidth = 0F;
			this.dgY.Cursor = System.Windows.Forms.Cursors.Cross;
			this.dgY.InternalBackgroundPaint = false;
			linearGauge1.BackFrame.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge1.BackFrame.BackGradientEndColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge1.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearGauge1.BackFrame.BorderWidth = 1;
			linearGauge1.BackFrame.FrameColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge1.BackFrame.FrameGradientEndColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge1.BackFrame.FrameGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearGauge1.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
			linearGauge1.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.Edge;
			linearGauge1.BackFrame.FrameWidth = 0F;
			linearGauge1.Location.X = 0F;
			linearGauge1.Location.Y = 0F;
			linearGauge1.Name = "Default";
			linearGauge1.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Vertical;
			linearPointer1.BorderStyle = Dundas.Gauges.WinControl.GaugeDashStyle.Solid;
			linearPointer1.BorderWidth = 0;
			linearPointer1.FillColor = System.Drawing.Color.Red;
			linearPointer1.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearPointer1.Interactive = true;
			linearPointer1.MarkerLength = 70F;
			linearPointer1.MarkerStyle = Dundas.Gauges.WinControl.MarkerStyle.Diamond;
			linearPointer1.Name = "Default";
			linearPointer1.Placement = Dundas.Gauges.WinControl.Placement.Outside;
			linearPointer1.ShadowOffset = 0F;
			linearPointer1.ThermometerBackColor = System.Drawing.Color.Empty;
			linearPointer1.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
			linearPointer1.Width = 35F;
			linearGauge1.Pointers.Add(linearPointer1);
			linearScale1.EndMargin = 0F;
			linearScale1.FillColor = System.Drawing.Color.Gainsboro;
			linearScale1.Interval = 10;
			linearScale1.LabelStyle.DistanceFromScale = 0F;
			linearScale1.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9F);
			linearScale1.LabelStyle.FontUnit = Dundas.Gauges.WinControl.FontUnit.Default;
			linearScale1.LabelStyle.Placement = Dundas.Gauges.WinControl.Placement.Outside;
			linearScale1.MajorTickMark.BorderWidth = 0;
			linearScale1.MajorTickMark.EnableGradient = false;
			linearScale1.MajorTickMark.Length = 50F;
			linearScale1.MajorTickMark.Width = 5F;
			linearScale1.MinorTickMark.Length = 10F;
			linearScale1.Name = "Default";
			linearScale1.Reversed = true;
			linearScale1.ShadowOffset = 0F;
			linearScale1.StartMargin = 0F;
			linearScale1.Width = 100F;
			linearGauge1.Scales.Add(linearScale1);
			linearGauge1.Size.Height = 100F;
			linearGauge1.Size.Width = 100F;
			this.dgY.LinearGauges.Add(linearGauge1);
			this.dgY.Location = new System.Drawing.Point(0, 120);
			this.dgY.Name = "dgY";
			this.dgY.Size = new System.Drawing.Size(20, 378);
			this.dgY.TabIndex = 10;
			inputValue1.Name = "Default";
			this.dgY.Values.Add(inputValue1);
			this.dgY.PointerPositionChange += new Dundas.Gauges.WinControl.PointerPositionChangeEvent(this.dgY_PointerPositionChange);
			this.dgY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgY_MouseDown);
			this.dgY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgY_MouseUp);
			// 
			// pbxOptions
			// 
			this.pbxOptions.Image = ((System.Drawing.Image)(resources.GetObject("pbxOptions.Image")));
			this.pbxOptions.Location = new System.Drawing.Point(188, 2);
			this.pbxOptions.Name = "pbxOptions";
			this.pbxOptions.Size = new System.Drawing.Size(24, 24);
			this.pbxOptions.TabIndex = 26;
			this.pbxOptions.TabStop = false;
			this.pbxOptions.Click += new System.EventHandler(this.pbxOptions_Click);
			this.pbxOptions.MouseEnter += new System.EventHandler(this.pbxOptions_MouseEnter);
			this.pbxOptions.MouseLeave += new System.EventHandler(this.pbxOptions_MouseLeave);
			// 
			// dgX
			// 
			this.dgX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgX.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
			this.dgX.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.None;
			this.dgX.BackFrame.FrameWidth = 0F;
			this.dgX.Cursor = System.Windows.Forms.Cursors.Cross;
			this.dgX.InternalBackgroundPaint = false;
			linearGauge2.BackFrame.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge2.BackFrame.BackGradientEndColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge2.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearGauge2.BackFrame.BorderWidth = 1;
			linearGauge2.BackFrame.FrameColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge2.BackFrame.FrameGradientEndColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			linearGauge2.BackFrame.FrameGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearGauge2.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
			linearGauge2.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.Edge;
			linearGauge2.BackFrame.FrameWidth = 0F;
			linearGauge2.Location.X = 0F;
			linearGauge2.Location.Y = 0F;
			linearGauge2.Name = "Default";
			linearGauge2.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Horizontal;
			linearPointer2.BorderStyle = Dundas.Gauges.WinControl.GaugeDashStyle.Solid;
			linearPointer2.BorderWidth = 0;
			linearPointer2.FillColor = System.Drawing.Color.Red;
			linearPointer2.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearPointer2.Interactive = true;
			linearPointer2.MarkerLength = 70F;
			linearPointer2.MarkerStyle = Dundas.Gauges.WinControl.MarkerStyle.Diamond;
			linearPointer2.Name = "Default";
			linearPointer2.Placement = Dundas.Gauges.WinControl.Placement.Outside;
			linearPointer2.ShadowOffset = 0F;
			linearPointer2.ThermometerBackColor = System.Drawing.Color.Empty;
			linearPointer2.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
			linearPointer2.Width = 35F;
			linearGauge2.Pointers.Add(linearPointer2);
			linearScale2.EndMargin = 0F;
			linearScale2.FillColor = System.Drawing.Color.Gainsboro;
			linearScale2.Interval = 10;
			linearScale2.LabelStyle.DistanceFromScale = 0F;
			linearScale2.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9F);
			linearScale2.LabelStyle.FontUnit = Dundas.Gauges.WinControl.FontUnit.Default;
			linearScale2.LabelStyle.Placement = Dundas.Gauges.WinControl.Placement.Outside;
			linearScale2.MajorTickMark.BorderWidth = 0;
			linearScale2.MajorTickMark.EnableGradient = false;
			linearScale2.MajorTickMark.Length = 50F;
			linearScale2.MajorTickMark.Width = 5F;
			linearScale2.MinorTickMark.Length = 10F;
			linearScale2.Name = "Default";
			linearScale2.ShadowOffset = 0F;
			linearScale2.StartMargin = 0F;
			linearScale2.Width = 100F;
			linearGauge2.Scales.Add(linearScale2);
			linearGauge2.Size.Height = 100F;
			linearGauge2.Size.Width = 100F;
			this.dgX.LinearGauges.Add(linearGauge2);
			this.dgX.Location = new System.Drawing.Point(20, 100);
			this.dgX.Name = "dgX";
			this.dgX.Size = new System.Drawing.Size(464, 20);
			this.dgX.TabIndex = 11;
			inputValue2.Name = "Default";
			this.dgX.Values.Add(inputValue2);
			this.dgX.PointerPositionChange += new Dundas.Gauges.WinControl.PointerPositionChangeEvent(this.dgX_PointerPositionChange);
			this.dgX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgX_MouseDown);
			this.dgX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgX_MouseUp);
			// 
			// lblYAxis
			// 
			this.lblYAxis.Location = new System.Drawing.Point(2, 74);
			this.lblYAxis.Name = "lblYAxis";
			this.lblYAxis.Size = new System.Drawing.Size(48, 18);
			this.lblYAxis.TabIndex = 31;
			this.lblYAxis.Text = "Y Axis";
			// 
			// lblXAxis
			// 
			this.lblXAxis.Location = new System.Drawing.Point(2, 50);
			this.lblXAxis.Name = "lblXAxis";
			this.lblXAxis.Size = new System.Drawing.Size(48, 18);
			this.lblXAxis.TabIndex = 30;
			this.lblXAxis.Text = "X Axis";
			// 
			// btnTransparency
			// 
			this.btnTransparency.Image = ((System.Drawing.Image)(resources.GetObject("btnTransparency.Image")));
			this.btnTransparency.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnTransparency.Location = new System.Drawing.Point(188, 56);
			this.btnTransparency.Name = "btnTransparency";
			this.btnTransparency.Size = new System.Drawing.Size(36, 36);
			this.btnTransparency.TabIndex = 34;
			this.btnTransparency.Click += new System.EventHandler(this.btnTransparency_Click);
			// 
			// FloatingRuler
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(480, 496);
			this.ContextMenu = this.ctxMenu;
			this.ControlBox = false;
			this.Controls.Add(this.btnTransparency);
			this.Controls.Add(this.cbxSettings);
			this.Controls.Add(this.pbxRemove);
			this.Controls.Add(this.pbxAdd);
			this.Controls.Add(this.nudLineY);
			this.Controls.Add(this.nudLineX);
			this.Controls.Add(this.lblYAxis);
			this.Controls.Add(this.lblXAxis);
			this.Controls.Add(this.nudYAxis);
			this.Controls.Add(this.nudXAxis);
			this.Controls.Add(this.dgX);
			this.Controls.Add(this.pbxOptions);
			this.Controls.Add(this.dgY);
			this.Controls.Add(this.lblYWidth);
			this.Controls.Add(this.lblXWidth);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.lblHeight);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.pbxClose);
			this.Controls.Add(this.pbxColor);
			this.Controls.Add(this.pbxMaxRestore24);
			this.Controls.Add(this.nudHeightIncrease);
			this.Controls.Add(this.nudY);
			this.Controls.Add(this.nudWidthIncrease);
			this.Controls.Add(this.nudX);
			this.Controls.Add(this.pnlTransparent);
			this.Controls.Add(this.pnlB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(250, 300);
			this.Name = "FloatingRuler";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Floating Ruler";
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.Color.Magenta;
			this.Load += new System.EventHandler(this.FloatingRuler_Load);
			this.LocationChanged += new System.EventHandler(this.FloatingRuler_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.FloatingRuler_SizeChanged);
			this.Resize += new System.EventHandler(this.FloatingRuler_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pbxY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHeightIncrease)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudWidthIncrease)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
			this.pnlTransparent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbxX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLineX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLineY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxMaxRestore24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudYAxis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudXAxis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxOptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgX)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Private BITS
		/// <summary>
		/// Windows Forms needs a single-threaded apartment, for example to show the common
		/// ColorDialog.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			System.Windows.Forms.Application.Run(new FloatingRuler());
		}

		#region Allow Hidden Form Borers
		/// <summary>
		/// A hit test on the form's client area answers HTCAPTION, so Windows treats the whole surface
		/// as a title bar and dragging anywhere moves the window; borders and the size grip keep their
		/// own answers, so they still resize it. Child controls get their own hit tests, so they still
		/// take clicks. Other messages go to the base handler unchanged.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (	m.Msg == WM_NCHITTEST )
			{
				// The base handler must run first so that m.Result holds the default hit-test
				// answer that the next line inspects.
				base.WndProc(ref m);
				if ( (int)m.Result == HTCLIENT )
					m.Result = (IntPtr)HTCAPTION;
			}
			else
			{
				base.WndProc(ref m);
			}
		}
		#endregion
		#region Form Resizing
		/** Form Resizing **/
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnHeightIncrease_Click(object sender, System.EventArgs e)
		{
			this.Height += 1;
		}

		private void btnHeightDecrease_Click(object sender, System.EventArgs e)
		{
			this.Height -= 1;
		}

		private void btnWidthIncrease_Click(object sender, System.EventArgs e)
		{
			this.Width += 1;
		}

		private void btnWidthDecrease_Click(object sender, System.EventArgs e)
		{
			this.Width -= 1;
		}

		private void FloatingRuler_Load(object sender, System.EventArgs e)
		{
			// These assignments raise the spinner handlers, which write the same size back. A form
			// taller or wider than 3600 would be outside the spinner range, and the assignment
			// throws.
			this.nudHeightIncrease.Value = this.Height;
			this.nudWidthIncrease.Value = this.Width;
			this.pbxMaxRestore24.Image = this.imlImages24.Images[0];
			// Both pointers start at 50, which centres the lines. For a 464 by 378 panel, pbxX.Top
			// = 50*378/100 = 189 and pbxY.Left = 50*464/100 = 232.
			this.dgY.LinearGauges["Default"].Pointers["Default"].Value = 50;
			this.dgX.LinearGauges["Default"].Pointers["Default"].Value = 50;
			this.pbxX.Top = (int)(dgY.LinearGauges["Default"].Pointers["Default"].Value * this.pnlTransparent.Height / 100);
			this.pbxY.Left = (int)(dgX.LinearGauges["Default"].Pointers["Default"].Value * this.pnlTransparent.Width / 100);
			// These writes raise nudXAxis_ValueChanged and nudYAxis_ValueChanged, which recompute
			// each pointer from the integer pixel offset.
			this.nudXAxis.Value = this.pbxX.Top;
			this.nudYAxis.Value = this.pbxY.Left;
			this.dgY.Refresh();
			this.dgX.Refresh();
		}
		#endregion

		#region UI Changes
		/** UI Changes **/
		private void nudHeightIncrease_ValueChanged(object sender, System.EventArgs e)
		{
			// The form's MinimumSize is 300 pixels high, so a spinner value of 50 leaves Height at
			// 300. Changing the height raises Resize, which moves the lines to keep their
			// percentages.
			this.Height = (int)this.nudHeightIncrease.Value;
		}

		private void nudWidthIncrease_ValueChanged(object sender, System.EventArgs e)
		{
			// MinimumSize also limits the width to at least 250, even though the spinner allows
			// 161.
			this.Width = (int)this.nudWidthIncrease.Value;
		}

		private void nudX_ValueChanged(object sender, System.EventArgs e)
		{
			// Moving the form raises LocationChanged, which copies the location back into nudX and
			// nudY.
			this.Left = (int)this.nudX.Value;
		}

		private void FloatingRuler_LocationChanged(object sender, System.EventArgs e)
		{
			// nudX and nudY accept -32768 to 32767, the whole range of window coordinates. Setting
			// an equal value raises no ValueChanged, which ends the loop with nudX_ValueChanged.
			this.nudX.Value = this.Location.X;
			this.nudY.Value = this.Location.Y;
			this.nudXAxis.Value = this.pbxX.Top;
			this.nudYAxis.Value = this.pbxY.Left;
			// Invalidate(true) also repaints the child controls.
			this.Invalidate(true);
			updateTitle();
		}

		private void nudY_ValueChanged(object sender, System.EventArgs e)
		{
			this.Top = (int)this.nudY.Value;
		}

		private void nudLineX_ValueChanged(object sender, System.EventArgs e)
		{
			// Sets the thickness of the horizontal line pbxX. A value of 0 gives it zero height,
			// so it no longer shows.
			this.pbxX.Height = (int)this.nudLineX.Value;
		}

		private void nudLineY_ValueChanged(object sender, System.EventArgs e)
		{
			// Sets the thickness of the vertical line pbxY.
			this.pbxY.Width = (int)this.nudLineY.Value;
		}

		private void cmiHelp_Click(object sender, System.EventArgs e)
		{
			// Each click opens a new, modeless Help window.
			Help frmHelp = new Help();
			frmHelp.Show();
		}

		private void btnColor_Click(object sender, System.EventArgs e)
		{
			this.clrColor.ShowDialog();
			this.pbxX.BackColor = this.clrColor.Color;
			this.pbxY.BackColor = this.clrColor.Color;
		}

		/// <summary>
		/// Maximized switches to Normal, and Normal switches to Maximized; other states restore to
		/// Normal. Image 0 is the normal-state icon and image 2 the maximized one, matching
		/// SizeChanged and MouseLeave.
		/// </summary>
		private void pbxMaxRestore24_Click(object sender, System.EventArgs e)
		{
			if( this.WindowState == System.Windows.Forms.FormWindowState.Maximized )
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				this.pbxMaxRestore24.Image = this.imlImages24.Images[0];
			}
			else if( this.WindowState == System.Windows.Forms.FormWindowState.Normal )
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.pbxMaxRestore24.Image = this.imlImages24.Images[2];
			}
			else if( this.WindowState == System.Windows.Forms.FormWindowState.Minimized )
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				this.pbxMaxRestore24.Image = this.imlImages24.Images[0];
			}
			else
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				this.pbxMaxRestore24.Image = this.imlImages24.Images[0];

			}
			this.Invalidate(true);
			this.Refresh();
			this.Update();
		}

		private void pbxColor_Click(object sender, System.EventArgs e)
		{
			// On cancel the lines keep their colour: the dialog's own colour may have changed.
			if( this.clrColor.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
				// While the key is Magenta, choosing Magenta here makes the lines see-through as
				// well.
				this.pbxX.BackColor = this.clrColor.Color;
				this.pbxY.BackColor = this.clrColor.Color;
			}
		}

		private void pbxClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void FloatingRuler_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the icon in step with the window state whenever the size changes, however the
			// change was made.
			if( this.WindowState == System.Windows.Forms.FormWindowState.Maximized )
			{
				this.pbxMaxRestore24.Image = this.imlImages24.Images[2];
			}
			else
			{
				this.pbxMaxRestore24.Image = this.imlImages24.Images[0];
			}
		}

		private void dgY_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Dundas.Gauges.WinControl.HitTestResult hit;
			hit = dgY.HitTest(e.X,e.Y);
			// A press on the pointer itself returns early, so the gauge's own dragging handles it.
			// A press elsewhere jumps the pointer to the clicked scale value.
			if( hit.Object == this.dgY.LinearGauges["Default"].Pointers["Default"] )
			{
				return;
			}
			this.dgY.LinearGauges["Default"].Pointers["Default"].Value = hit.ScaleValue;
			// For example, value 25 on a 378-pixel panel gives 94.5, and the int cast truncates it
			// to 94.
			this.pbxX.Top = (int)(this.dgY.LinearGauges["Default"].Pointers["Default"].Value / 100 * this.pnlTransparent.Height);
			this.dgY.Refresh();
		}

		private void dgY_PointerPositionChange(object sender, Dundas.Gauges.WinControl.PointerPositionChangeArg e)
		{
			// Runs repeatedly while the pointer is dragged. updateTitle then writes nudXAxis, and
			// if its value changes, nudXAxis_ValueChanged sets the pointer to the pixel-rounded
			// percentage.
			this.pbxX.Top = (int)(this.dgY.LinearGauges["Default"].Pointers["Default"].Value / 100 * this.pnlTransparent.Height);
			this.dgY.Refresh();
			updateTitle();
		}

		/// <summary>
		/// The panel is anchored on all sides, so it stretches with the form. This handler keeps
		/// each line at the same percentage: at 50, a panel growing from 378 to 478 moves pbxX.Top
		/// from 189 to 239.
		/// </summary>
		private void FloatingRuler_Resize(object sender, System.EventArgs e)
		{
			this.pbxX.Top = (int)(this.dgY.LinearGauges["Default"].Pointers["Default"].Value / 100 * this.pnlTransparent.Height);
			this.pbxY.Left = (int)(this.dgX.LinearGauges["Default"].Pointers["Default"].Value * this.pnlTransparent.Width / 100);
			this.dgY.Refresh();
			this.dgX.Refresh();
			updateTitle();
		}

		private void dgX_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Dundas.Gauges.WinControl.HitTestResult hit;
			hit = dgX.HitTest(e.X,e.Y);
			if( hit.Object == this.dgX.LinearGauges["Default"].Pointers["Default"] )
			{
				return;
			}
			this.dgX.LinearGauges["Default"].Pointers["Default"].Value = hit.ScaleValue;
			this.pbxY.Left = (int)(this.dgX.LinearGauges["Default"].Pointers["Default"].Value / 100 * this.pnlTransparent.Width);
			this.dgX.Refresh();
			
		}

		private void dgX_PointerPositionChange(object sender, Dundas.Gauges.WinControl.PointerPositionChangeArg e)
		{
			this.pbxY.Left = (int)(this.dgX.LinearGauges["Default"].Pointers["Default"].Value / 100 * this.pnlTransparent.Width);
			this.dgX.Refresh();
			updateTitle();
		}

		private void dgX_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Snaps the pointer to the line's integer pixel position so the gauge and the line
			// agree. The 100d keeps the arithmetic in double: 94*100/378 would give 24 in integers
			// instead of about 24.87.
			this.dgX.LinearGauges["Default"].Pointers["Default"].Value = this.pbxY.Left * 100d / this.pnlTransparent.Width;
			this.dgX.Refresh();
			updateTitle();
		}

		private void dgY_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.dgY.LinearGauges["Default"].Pointers["Default"].Value = this.pbxX.Top * 100d / this.pnlTransparent.Height;
			this.dgY.Refresh();
			this.updateTitle();
		}

		private void updateTitle()
		{

			// The absolute position adds the form's Left and Top, the panel's offset and the
			// line's offset. With the form at 100,50, the panel at 20,120 and the lines at
			// 232,189, the title reads AbsXY = 352, 359 RelXY = 232, 189.
			int x = this.Left + this.pnlTransparent.Left + this.pbxY.Left;
			int y = this.Top + this.pnlTransparent.Top + this.pbxX.Top;
			int relX = this.pbxY.Left;
			int relY = this.pbxX.Top;

			this.Text = "Floating Ruler: AbsXY = " + x + ", " + y + " RelXY = " + relX + ", " + relY;
			// nudXAxis and nudYAxis accept only -3600 to 3600. An offset outside that range makes
			// the assignment throw; the exception is swallowed, so the title is still updated.
			try
			{
				this.nudXAxis.Value = this.pbxX.Top;
				this.nudYAxis.Value = this.pbxY.Left;
			}
			catch (Exception)
			{
			}
		}

		private void nudXAxis_ValueChanged(object sender, System.EventArgs e)
		{
			// The spinner range lets the line sit outside the panel, which clips it from view. The
			// pointer then goes below 0 or above 100 percent.
			this.pbxX.Top = (int)this.nudXAxis.Value;
			this.dgY.LinearGauges["Default"].Pointers["Default"].Value = this.pbxX.Top * 100d / this.pnlTransparent.Height;
		}

		private void nudYAxis_ValueChanged(object sender, System.EventArgs e)
		{
			this.pbxY.Left = (int)this.nudYAxis.Value;
			this.dgX.LinearGauges["Default"].Pointers["Default"].Value = this.pbxY.Left * 100d / this.pnlTransparent.Width;
		}

		private void pbxAdd_Click(object sender, System.EventArgs e)
		{
			// Field order is width, height, pbxX offset, pbxY offset, form X, form Y, pbxX
			// thickness, pbxY thickness, line colour as an ARGB int. For example,
			// "300,400,189,232,100,50,1,1,-16777216" describes black lines. Identical entries are
			// not checked for and can be added twice.
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append(this.nudWidthIncrease.Value.ToString() + ",");
			s.Append(this.nudHeightIncrease.Value.ToString() + ",");
			s.Append(this.nudXAxis.Value.ToString() + ",");
			s.Append(this.nudYAxis.Value.ToString() + ",");
			s.Append(this.nudX.Value.ToString() + ",");
			s.Append(this.nudY.Value.ToString() + ",");
			s.Append(this.nudLineX.Value.ToString() + ",");
			s.Append(this.nudLineY.Value.ToString() + ",");
			s.Append(this.pbxX.BackColor.ToArgb());
			this.cbxSettings.Items.Add(s.ToString());
			this.cbxSettings.SelectedText = s.ToString();
		}

		private void pbxRemove_Click(object sender, System.EventArgs e)
		{
			// This only drops the entry from the list; the form keeps its current state. Removing
			// the selected item clears the selection, and the resulting SelectedIndexChanged
			// returns at the null check.
			this.cbxSettings.Items.Remove(this.cbxSettings.SelectedItem);
		}

		private void cbxSettings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( this.cbxSettings.SelectedItem == null )
			{
				return;
			}
			// The limit of 9 keeps any text after the eighth comma in the ninth field, the colour.
			string []s = this.cbxSettings.SelectedItem.ToString().Split(new char[] { ',' }, 9);
			 
			// Each assignment raises its spinner's handler. Setting the size first lets the panel
			// resize before the axis handlers turn pixel offsets into percentages of its new size.
			this.nudWidthIncrease.Value = System.Convert.ToDecimal(s[0]);
			this.nudHeightIncrease.Value = System.Convert.ToDecimal(s[1]);
			this.nudXAxis.Value = System.Convert.ToDecimal(s[2]);
			this.nudYAxis.Value = System.Convert.ToDecimal(s[3]);
			this.nudX.Value = System.Convert.ToDecimal(s[4]);
			this.nudY.Value = System.Convert.ToDecimal(s[5]);
			this.nudLineX.Value = System.Convert.ToDecimal(s[6]);
			this.nudLineY.Value = System.Convert.ToDecimal(s[7]);
			// The colour goes through clrColor, so the dialog opens with it next time.
			this.clrColor.Color = Color.FromArgb(System.Convert.ToInt32(s[8]));
			this.pbxX.BackColor = this.clrColor.Color;
			this.pbxY.BackColor = this.clrColor.Color;
		}

		/// <summary>
		/// Each hover pair uses an even index for the normal image and the next odd index for the
		/// highlighted one: Add 4/5, Remove 6/7, Options 8/9, Color 10/11, Close 12/13.
		/// </summary>
		private void pbxAdd_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbxAdd.Image = this.imlImages24.Images[5];
		}

		private void pbxAdd_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxAdd.Image = this.imlImages24.Images[4];
		}

		private void pbxRemove_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbxRemove.Image = this.imlImages24.Images[7];
		}

		private void pbxRemove_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxRemove.Image = this.imlImages24.Images[6];
		}

		private void pbxOptions_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbxOptions.Image = this.imlImages24.Images[9];
		}

		private void pbxOptions_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxOptions.Image = this.imlImages24.Images[8];
		}

		private void pbxColor_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbxColor.Image = this.imlImages24.Images[11];
		}

		private void pbxColor_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxColor.Image = this.imlImages24.Images[10];
		}

		/// <summary>
		/// The hover image depends on the state: 1 is the highlighted normal-state icon and 3 the
		/// highlighted maximized one.
		/// </summary>
		private void pbxMaxRestore24_MouseEnter(object sender, System.EventArgs e)
		{
			if( this.WindowState == System.Windows.Forms.FormWindowState.Maximized )
			{
				this.pbxMaxRestore24.Image = this.imlImages24.Images[3];
			}
			else
			{
				this.pbxMaxRestore24.Image = this.imlImages24.Images[1];
			}
		}

		private void pbxMaxRestore24_MouseLeave(object sender, System.EventArgs e)
		{
			if( this.WindowState == System.Windows.Forms.FormWindowState.Maximized )
			{
				this.pbxMaxRestore24.Image = this.imlImages24.Images[2];
			}
			else
			{
				this.pbxMaxRestore24.Image = this.imlImages24.Images[0];
			}
		}

		private void pbxClose_MouseEnter(object sender, System.EventArgs e)
		{
			this.pbxClose.Image = this.imlImages24.Images[13];
		}

		private void pbxClose_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxClose.Image = this.imlImages24.Images[12];
		}

		private void pbxOptions_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("This is currently unused. Just a place holder for now.", "Place Holder",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void btnTransparency_Click(object sender, System.EventArgs e)
		{
			// Toggles between two keys. With Magenta, only the panel is see-through. With
			// SystemColors.Control, the panel becomes grey, and every surface painted in Control,
			// including the form's own background, becomes see-through. The first click goes to
			// the second branch, because the form starts keyed on Magenta.
			if( this.TransparencyKey == System.Drawing.SystemColors.Control )
			{
				this.pnlTransparent.BackColor = System.Drawing.Color.Magenta;
				this.TransparencyKey = System.Drawing.Color.Magenta;
			}
			else
			{
				this.pnlTransparent.BackColor = System.Drawing.SystemColors.Control;
				this.TransparencyKey = System.Drawing.SystemColors.Control;
			}
		}
		#endregion
	}
		#endregion
}
