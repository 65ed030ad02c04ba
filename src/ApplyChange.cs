/*
 * A dialog built on the library's Dialog base that shows an info icon beside a three-line question
 * asking whether a changed setting should be applied on leaving. The constructor builds the
 * controls through InitializeComponent, then raises the icon and loads its image from the common
 * resource set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace eAcoustics
{
	public class ApplyChange : Acer.Empowering.Windows.Forms.Dialog
	{
		private Acer.Empowering.Windows.Forms.PictureBox pictureBox_Icon;
		/// <summary>
		/// Reads the eAcoustics.Resources.eAcousticsCommon set from the executing assembly; it is
		/// used once, for the icon image.
		/// </summary>
		private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("eAcoustics.Resources.eAcousticsCommon" , System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Acer.Empowering.Windows.Forms.UserControl userControl1;
        private Acer.Empowering.Windows.Forms.Label label_ApplyChange_Desp1;
        private Acer.Empowering.Windows.Forms.Label label_ApplyChange_Desp2;
        private Acer.Empowering.Windows.Forms.Label label_ApplyChange_Desp3;
        private Acer.Empowering.Windows.Forms.ImageRadio imageRadio1;

		public ApplyChange()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// userControl1 covers the icon's area (16,32 to 344,152 against 32,64 to 72,104), and
			// the SetChildIndex calls in InitializeComponent leave it above the icon in z-order,
			// so without this the icon would be hidden.
			pictureBox_Icon.BringToFront();
			pictureBox_Icon.Image = (Bitmap) rm.GetObject("InfoIcon_02");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if ( components != null ) 
					components.Dispose();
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
            this.pictureBox_Icon = new Acer.Empowering.Windows.Forms.PictureBox();
            this.userControl1 = new Acer.Empowering.Windows.Forms.UserControl();
            this.label_ApplyChange_Desp1 = new Acer.Empowering.Windows.Forms.Label();
            this.label_ApplyChange_Desp2 = new Acer.Empowering.Windows.Forms.Label();
            this.label_ApplyChange_Desp3 = new Acer.Empowering.Windows.Forms.Label();
            this.imageRadio1 = new Acer.Empowering.Windows.Forms.ImageRadio();
            this.SuspendLayout();
            // m_btnClose
            // 
            this.m_btnClose.Name = "m_btnClose";
            // m_btnHelp
            // 
            this.m_btnHelp.Name = "m_btnHelp";
            // m_btnMin
            // 
            this.m_btnMin.Name = "m_btnMin";
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.BackColor = System.Drawing.Color.Black;
            this.pictureBox_Icon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.pictureBox_Icon.Location = new System.Drawing.Point(32, 64);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_Icon.TabIndex = 1;
            this.pictureBox_Icon.TabStop = false;
            this.pictureBox_Icon.Click += new System.EventHandler(this.pictureBox_Icon_Click);
            // 
            // userControl1
            // 
            this.userControl1.BackColor = System.Drawing.Color.FromArgb(((byte)(194)), ((byte)(207)), ((byte)(218)));
            this.userControl1.Location = new System.Drawing.Point(16, 32);
            this.userControl1.Name = "userControl1";
            this.userControl1.Size = new System.Drawing.Size(328, 120);
            this.userControl1.TabIndex = 2;
            this.userControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.userControl1_MouseUp);
            this.userControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.userControl1_MouseDown);
            // 
            // label_ApplyChange_Desp1
            // 
            this.label_ApplyChange_Desp1.BackColor = System.Drawing.Color.FromArgb(((byte)(194)), ((byte)(207)), ((byte)(218)));
            this.label_ApplyChange_Desp1.DrawLine = false;
            this.label_ApplyChange_Desp1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ApplyChange_Desp1.ForeColor = System.Drawing.Color.FromArgb(((byte)(3)), ((byte)(62)), ((byte)(104)));
            this.label_ApplyChange_Desp1.Image2 = null;
            this.label_ApplyChange_Desp1.ImageCount = 0;
            this.label_ApplyChange_Desp1.Location = new System.Drawing.Point(104, 56);
            this.label_ApplyChange_Desp1.Name = "label_ApplyChange_Desp1";
            this.label_ApplyChange_Desp1.Size = new System.Drawing.Size(224, 23);
            this.label_ApplyChange_Desp1.TabIndex = 3;
            this.label_ApplyChange_Desp1.Text = "Northwind eAcoustics Management has been";
            this.label_ApplyChange_Desp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ApplyChange_Desp2
            // 
            this.label_ApplyChange_Desp2.BackColor = System.Drawing.Color.FromArgb(((byte)(194)), ((byte)(207)), ((byte)(218)));
            this.label_ApplyChange_Desp2.DrawLine = false;
            this.label_ApplyChange_Desp2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.label_ApplyChange_Desp2.ForeColor = System.Drawing.Color.FromArgb(((byte)(3)), ((byte)(62)), ((byte)(104)));
            this.label_ApplyChange_Desp2.Image2 = null;
            this.label_ApplyChange_Desp2.ImageCount = 0;
            this.label_ApplyChange_Desp2.Location = new System.Drawing.Point(103, 80);
            this.label_ApplyChange_Desp2.Name = "label_ApplyChange_Desp2";
            this.label_ApplyChange_Desp2.Size = new System.Drawing.Size(224, 23);
            this.label_ApplyChange_Desp2.TabIndex = 4;
            this.label_ApplyChange_Desp2.Text = "changed, do you want to apply it when";
            this.label_ApplyChange_Desp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ApplyChange_Desp3
            // 
            this.label_ApplyChange_Desp3.BackColor = System.Drawing.Color.FromArgb(((byte)(194)), ((byte)(207)), ((byte)(218)));
            this.label_ApplyChange_Desp3.DrawLine = false;
            this.label_ApplyChange_Desp3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.label_ApplyChange_Desp3.ForeColor = System.Drawing.Color.FromArgb(((byte)(3)), ((byte)(62)), ((byte)(104)));
            this.label_ApplyChange_Desp3.Image2 = null;
            this.label_ApplyChange_Desp3.ImageCount = 0;
            this.label_ApplyChange_Desp3.Location = new System.Drawing.Point(104, 104);
            this.label_ApplyChange_Desp3.Name = "label_ApplyChange_Desp3";
            this.label_ApplyChange_Desp3.Size = new System.Drawing.Size(224, 23);
            this.label_ApplyChange_Desp3.TabIndex = 5;
            this.label_ApplyChange_Desp3.Text = "leaving?";
            this.label_ApplyChange_Desp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageRadio1
            // 
            this.imageRadio1.BackColor = System.Drawing.Color.Transparent;
            this.imageRadio1.CheckedDisabledImage = null;
            this.imageRadio1.CheckedHoveredImage = null;
            this.imageRadio1.CheckedNormalImage = null;
            this.imageRadio1.CheckedPressedImage = null;
            this.imageRadio1.DisabledImage = null;
            this.imageRadio1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.imageRadio1.ForeColor = System.Drawing.Color.FromArgb(((byte)(3)), ((byte)(63)), ((byte)(104)));
            this.imageRadio1.HoveredImage = null;
            this.imageRadio1.ImgTextDis = 0;
            this.imageRadio1.Location = new System.Drawing.Point(64, 96);
            this.imageRadio1.Name = "imageRadio1";
            this.imageRadio1.NormalImage = null;
            this.imageRadio1.PressedImage = null;
            this.imageRadio1.Size = new System.Drawing.Size(0, 0);
            this.imageRadio1.Strechable = false;
            this.imageRadio1.TabIndex = 6;
            this.imageRadio1.Text = "imageRadio1";
            this.imageRadio1.TextVisiable = false;
            this.imageRadio1.CheckedChanged += new System.EventHandler(this.imageRadio1_CheckedChanged);
            // 
            // ApplyChange
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(368, 168);
            this.Controls.Add(this.imageRadio1);
            this.Controls.Add(this.label_ApplyChange_Desp3);
            this.Controls.Add(this.label_ApplyChange_Desp2);
            this.Controls.Add(this.label_ApplyChange_Desp1);
            this.Controls.Add(this.userControl1);
            this.Controls.Add(this.pictureBox_Icon);
            this.Name = "ApplyChange";
            this.Text = "ApplyChange";
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_btnMin, 0);
            this.Controls.SetChildIndex(this.m_btnHelp, 0);
            this.Controls.SetChildIndex(this.pictureBox_Icon, 0);
            this.Controls.SetChildIndex(this.userControl1, 0);
            this.Controls.SetChildIndex(this.label_ApplyChange_Desp1, 0);
            this.Controls.SetChildIndex(this.label_ApplyChange_Desp2, 0);
            this.Controls.SetChildIndex(this.label_ApplyChange_Desp3, 0);
            this.Controls.SetChildIndex(this.imageRadio1, 0);
            this.ResumeLayout(false);

		}
		#endregion

		private void pictureBox_Icon_Click(object sender, System.EventArgs e)
		{
		
		}

		private void imageRadio1_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void userControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		
		}

		private void userControl1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		
		}


	}
}
