/*
 * A small widget form that lets the user pick one of two acoustic modes, quiet or professional,
 * through a pair of image radio buttons. The constructor reads the processor throttle setting of
 * the active power scheme to decide which button starts checked. It then stores the form's window
 * handle in the registry. Checking a button starts a worker thread that sets the drive speed
 * through ODDSpeedController and writes a throttle mode into the active scheme. It then sends a
 * custom message to a second window whose handle is read from the registry. WndProc maps the same
 * two message ids back onto the buttons.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices; 
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using Alririo.Empowering.Windows.Forms;
using eAcoustics.PowerFunctions;
using SpeedControlLib;

namespace eAcoustics
{
	/// <summary>
	/// Summary description for Widget2.
	/// </summary>
	public class eAcoustics_Widget2 : BaseWidget
	{
        private Alririo.Empowering.Windows.Forms.Label label_Quiet;
        private Alririo.Empowering.Windows.Forms.Label label_Prof;
        private Alririo.Empowering.Windows.Forms.Label label_ModeDesp;
        private Alririo.Empowering.Windows.Forms.PictureBox picBox_Icon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_Title;
        private ImageRadio imgBtn_Prof;
        private ImageRadio imgBtn_Quiet;
        
        [DllImport("user32.dll")]
        public static extern void SendMessage(int hWnd, int message, int wParam, int lParam);
        
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shared by both handlers; iAcDc is reset to 0 before each write.
		/// </summary>
		private eAcoustics.PowerFunctions.AcDcThrottleMode instAcDcThrottleMode = new eAcoustics.PowerFunctions.AcDcThrottleMode();
		/// <summary>
		/// Read once in the constructor, so the handlers always write to the scheme that was active
		/// at startup.
		/// </summary>
		private int iActiveSchemeID = 0;
		/// <summary>
		/// Only compared against PO_THROTTLE_CONSTANT; any other value selects professional.
		/// </summary>
		private int iAcPowerScheme = 0;                     

		public eAcoustics_Widget2()
		{
			InitializeComponent();
			
			//define the ImageRadio's shown.
			AutoScale = false;

            // Overrides the bitmaps that InitializeComponent loaded from resources; both buttons
            // share the same unchecked and checked image sets.
            imgBtn_Prof.DisabledImage = eAcoustics_WResources.Widget_UnRadio_D;
			imgBtn_Prof.NormalImage = eAcoustics_WResources.Widget_UnRadio_N;
			imgBtn_Prof.HoveredImage = eAcoustics_WResources.Widget_UnRadio_H;
			imgBtn_Prof.PressedImage = eAcoustics_WResources.Widget_UnRadio_P;

            imgBtn_Prof.CheckedDisabledImage = eAcoustics_WResources.Widget_Radio_D;
            imgBtn_Prof.CheckedHoveredImage = eAcoustics_WResources.Widget_Radio_H;
			imgBtn_Prof.CheckedNormalImage = eAcoustics_WResources.Widget_Radio_N;
			imgBtn_Prof.CheckedPressedImage = eAcoustics_WResources.Widget_Radio_P;

            imgBtn_Quiet.DisabledImage = eAcoustics_WResources.Widget_UnRadio_D;
            imgBtn_Quiet.NormalImage = eAcoustics_WResources.Widget_UnRadio_N;
            imgBtn_Quiet.HoveredImage = eAcoustics_WResources.Widget_UnRadio_H;
            imgBtn_Quiet.PressedImage = eAcoustics_WResources.Widget_UnRadio_P;

            imgBtn_Quiet.CheckedDisabledImage = eAcoustics_WResources.Widget_Radio_D;
            imgBtn_Quiet.CheckedHoveredImage = eAcoustics_WResources.Widget_Radio_H;
            imgBtn_Quiet.CheckedNormalImage = eAcoustics_WResources.Widget_Radio_N;
            imgBtn_Quiet.CheckedPressedImage = eAcoustics_WResources.Widget_Radio_P;
            buttonClose.Location = new Point(300,34);

            // label1, label2 and label_Title are never added to Controls; they are only placed in
            // the base class's lstOtherObject list.
            lstOtherObject.Add(label1);
            lstOtherObject.Add(label2);
            lstOtherObject.Add(label_Title);

			OnPaint();

			iActiveSchemeID = clsPwrFunctions.AtvPwrScheme();
			iAcPowerScheme = clsPwrFunctions.RdProcessorPwrScheme(iActiveSchemeID);
			// Both are cleared first so that exactly one is set below.
			imgBtn_Quiet.Checked = false;
			imgBtn_Prof.Checked = false;

            // Copies the resource-loaded text of label_Quiet and label_Prof onto the labels that
            // are actually registered for display.
            label1.Text = label_Quiet.Text;
            label2.Text = label_Prof.Text;

			if(iAcPowerScheme == clsPwrFunctions.PO_THROTTLE_CONSTANT) 
			{
				imgBtn_Quiet.Checked = true;
			}
			else
			{
				imgBtn_Prof.Checked = true;
			}
			// Reading this.Handle forces creation of the window handle if it does not exist yet.
			RecordWidgetHandle();
		}
		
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eAcoustics_Widget2));
            this.label_Quiet = new Alririo.Empowering.Windows.Forms.Label();
            this.label_Prof = new Alririo.Empowering.Windows.Forms.Label();
            this.label_ModeDesp = new Alririo.Empowering.Windows.Forms.Label();
            this.imgBtn_Quiet = new Alririo.Empowering.Windows.Forms.ImageRadio();
            this.imgBtn_Prof = new Alririo.Empowering.Windows.Forms.ImageRadio();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Title = new System.Windows.Forms.Label();
            this.picBox_Icon = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // label_Quiet
            // 
            this.label_Quiet.AccessibleDescription = ((string)(resources.GetObject("label_Quiet.AccessibleDescription")));
            this.label_Quiet.AccessibleName = ((string)(resources.GetObject("label_Quiet.AccessibleName")));
            this.label_Quiet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Quiet.Anchor")));
            this.label_Quiet.AutoSize = ((bool)(resources.GetObject("label_Quiet.AutoSize")));
            this.label_Quiet.BackColor = System.Drawing.Color.FromArgb(((byte)(194)), ((byte)(207)), ((byte)(218)));
            this.label_Quiet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Quiet.Dock")));
            this.label_Quiet.Enabled = ((bool)(resources.GetObject("label_Quiet.Enabled")));
            this.label_Quiet.Font = ((System.Drawing.Font)(resources.GetObject("label_Quiet.Font")));
            this.label_Quiet.ForeColor = System.Drawing.Color.FromArgb(((byte)(3)), ((byte)(62)), ((byte)(104)));
            this.label_Quiet.Image = ((System.Drawing.Image)(resources.GetObject("label_Quiet.Image")));
            this.label_Quiet.Image2 = null;
            this.label_Quiet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Quiet.ImageAlign")));
            this.label_Quiet.ImageCount = 0;
            this.label_Quiet.ImageIndex = ((int)(resources.GetObject("label_Quiet.ImageIndex")));
            this.label_Quiet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Quiet.ImeMode")));
            this.label_Quiet.Location = ((System.Drawing.Point)(resources.GetObject("label_Quiet.Location")));
            this.label_Quiet.Name = "label_Quiet";
            this.label_Quiet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Quiet.RightToLeft")));
            this.label_Quiet.Size = ((System.Drawing.Size)(resources.GetObject("label_Quiet.Size")));
            this.label_Quiet.TabIndex = ((int)(resources.GetObject("label_Quiet.TabIndex")));
            this.label_Quiet.Text = resources.GetString("label_Quiet.Text");
            // 
            // label_Prof
            // 
            this.label_Prof.AccessibleDescription = ((string)(resources.GetObject("label_Prof.AccessibleDescription")));
            this.label_Prof.AccessibleName = ((string)(resources.GetObject("label_Prof.AccessibleName")));
            this.label_Prof.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Prof.Anchor")));
            this.label_Prof.AutoSize = ((bool)(resources.GetObject("label_Prof.AutoSize")));
            this.label_Prof.BackColor = System.Drawing.Color.FromArgb(((byte)(194)), ((byte)(207)), ((byte)(218)));
            this.label_Prof.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Prof.Dock")));
            this.label_Prof.Enabled = ((bool)(resources.GetObject("label_Prof.Enabled")));
            this.label_Prof.Font = ((System.Drawing.Font)(resources.GetObject("label_Prof.Font")));
            this.label_Prof.ForeColor = System.Drawing.Color.FromArgb(((byte)(3)), ((byte)(62)), ((byte)(104)));
            this.label_Prof.Image = ((System.Drawing.Image)(resources.GetObject("label_Prof.Image")));
            this.label_Prof.Image2 = null;
            this.label_Prof.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Prof.ImageAlign")));
            this.label_Prof.ImageCount = 0;
            this.label_Prof.ImageIndex = ((int)(resources.GetObject("label_Prof.ImageIndex")));
            this.label_Prof.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Prof.ImeMode")));
            this.label_Prof.Location = ((System.Drawing.Point)(resources.GetObject("label_Prof.Location")));
            this.label_Prof.Name = "label_Prof";
            this.label_Prof.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Prof.RightToLeft")));
            this.label_Prof.Size = ((System.Drawing.Size)(resources.GetObject("label_Prof.Size")));
            this.label_Prof.TabIndex = ((int)(resources.GetObject("label_Prof.TabIndex")));
            this.label_Prof.Text = resources.GetString("label_Prof.Text");
            this.label_Prof.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Prof.TextAlign")));
            this.label_Prof.Visible = ((bool)(resources.GetObject("label_Prof.Visible")));
            this.label_Quiet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Quiet.TextAlign")));
            this.label_Quiet.Visible = ((bool)(resources.GetObject("label_Quiet.Visible")));
            // 
            // label_ModeDesp
            // 
            this.label_ModeDesp.AccessibleDescription = ((string)(resources.GetObject("label_ModeDesp.AccessibleDescription")));
            this.label_ModeDesp.AccessibleName = ((string)(resources.GetObject("label_ModeDesp.AccessibleName")));
            this.label_ModeDesp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_ModeDesp.Anchor")));
            this.label_ModeDesp.AutoSize = ((bool)(resources.GetObject("label_ModeDesp.AutoSize")));
            this.label_ModeDesp.BackColor = System.Drawing.Color.FromArgb(((byte)(194)), ((byte)(207)), ((byte)(218)));
            this.label_ModeDesp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_ModeDesp.Dock")));
            this.label_ModeDesp.Enabled = ((bool)(resources.GetObject("label_ModeDesp.Enabled")));
            this.label_ModeDesp.Font = ((System.Drawing.Font)(resources.GetObject("label_ModeDesp.Font")));
            this.label_ModeDesp.ForeColor = System.Drawing.Color.FromArgb(((byte)(3)), ((byte)(62)), ((byte)(104)));
            this.label_ModeDesp.Image = ((System.Drawing.Image)(resources.GetObject("label_ModeDesp.Image")));
            this.label_ModeDesp.Image2 = null;
            this.label_ModeDesp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_ModeDesp.ImageAlign")));
            this.label_ModeDesp.ImageCount = 0;
            this.label_ModeDesp.ImageIndex = ((int)(resources.GetObject("label_ModeDesp.ImageIndex")));
            this.label_ModeDesp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_ModeDesp.ImeMode")));
            this.label_ModeDesp.Location = ((System.Drawing.Point)(resources.GetObject("label_ModeDesp.Location")));
            this.label_ModeDesp.Name = "label_ModeDesp";
            this.label_ModeDesp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_ModeDesp.RightToLeft")));
            this.label_ModeDesp.Size = ((System.Drawing.Size)(resources.GetObject("label_ModeDesp.Size")));
            this.label_ModeDesp.TabIndex = ((int)(resources.GetObject("label_ModeDesp.TabIndex")));
            this.label_ModeDesp.Text = resources.GetString("label_ModeDesp.Text");
            this.label_ModeDesp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_ModeDesp.TextAlign")));
            this.label_ModeDesp.Visible = ((bool)(resources.GetObject("label_ModeDesp.Visible")));
            // 
            // imgBtn_Quiet
            // 
            this.imgBtn_Quiet.BackColor = System.Drawing.Color.Transparent;
            this.imgBtn_Quiet.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Quiet.DisabledImage")));
            this.imgBtn_Quiet.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Quiet.HoveredImage")));
            this.imgBtn_Quiet.Location = new System.Drawing.Point(97, 58);
            this.imgBtn_Quiet.Name = "imgBtn_Quiet";
            this.imgBtn_Quiet.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Quiet.NormalImage")));
            this.imgBtn_Quiet.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Quiet.PressedImage")));
            this.imgBtn_Quiet.Size = new System.Drawing.Size(18, 18);
            this.imgBtn_Quiet.Strechable = false;
            this.imgBtn_Quiet.TabIndex = 0;
            this.imgBtn_Quiet.Text = "imageButton1";
            this.imgBtn_Quiet.CheckedChanged += new System.EventHandler(this.imgBtn_Quiet_CheckedChanged);
            // 
            // imgBtn_Prof
            // 
            this.imgBtn_Prof.BackColor = System.Drawing.Color.Transparent;
            this.imgBtn_Prof.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Prof.DisabledImage")));
            this.imgBtn_Prof.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Prof.HoveredImage")));
            this.imgBtn_Prof.Location = new System.Drawing.Point(97, 80);
            this.imgBtn_Prof.Name = "imgBtn_Prof";
            this.imgBtn_Prof.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Prof.NormalImage")));
            this.imgBtn_Prof.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("imgBtn_Prof.PressedImage")));
            this.imgBtn_Prof.Size = new System.Drawing.Size(18, 18);
            this.imgBtn_Prof.Strechable = false;
            this.imgBtn_Prof.TabIndex = 1;
            this.imgBtn_Prof.Text = "imageButton1";
            this.imgBtn_Prof.CheckedChanged += new System.EventHandler(this.imgBtn_Prof_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(119, 63);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Quiet";
            this.label1.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.Control_Invalidated);
            this.label1.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(119, 84);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Professional";
            this.label2.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.Control_Invalidated);
            this.label2.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            // 
            // label_Title
            // 
            this.label_Title.Location = new System.Drawing.Point(97, 35);
            this.label_Title.ForeColor = System.Drawing.Color.White;
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(100, 16);
            this.label_Title.TabIndex = 2;
            this.label_Title.Text = "Acoustic Mode:";
            this.label_Title.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.Control_Invalidated);
            this.label_Title.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            // 
            // picBox_Icon
            // 
            this.picBox_Icon.BackColor = System.Drawing.Color.Transparent;
            this.picBox_Icon.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.picBox_Icon.Image = eAcoustics_WResources.WidgetIcon;
            this.picBox_Icon.Location = new System.Drawing.Point(17, 2);
            this.picBox_Icon.Name = "picBox_Icon";
            this.picBox_Icon.Size = new System.Drawing.Size(90, 90);
            this.picBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBox_Icon.TabIndex = 0;
            this.picBox_Icon.TabStop = false;
            this.picBox_Icon.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.Control_Invalidated);
            this.picBox_Icon.Cursor = Cursors.Hand;
            this.picBox_Icon.Click += new System.EventHandler(this.picBox_Icon_Click);
            // 
            // eAcoustics_Widget2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(360, 294);
            this.Controls.Add(this.imgBtn_Prof);
            this.Controls.Add(this.imgBtn_Quiet);
            this.Controls.Add(this.picBox_Icon);
            this.Controls.Add(this.label_ModeDesp);
            this.Controls.Add(this.label_Prof);
            this.Controls.Add(this.label_Quiet);
            this.Name = "eAcoustics_Widget";
            this.Text = "Form1";
            this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Opens HKLM\Software for writing. It creates the WidgetHandle subkey there and stores the
		/// handle as an int plus WidgetExisted = 1.
		/// </summary>
		private void RecordWidgetHandle()
		{
			RegistryKey softKey = Registry.LocalMachine.OpenSubKey("Software",true);
			softKey.CreateSubKey("alririo\\Alririo eAcoustics Management\\WidgetHandle");
			RegistryKey myKey = Registry.LocalMachine.OpenSubKey("Software\\alririo\\Alririo eAcoustics Management\\WidgetHandle",true);
			if (myKey!=null)
			{				
				myKey.SetValue("WidgetFormHandle",this.Handle.ToInt32());
				myKey.SetValue("WidgetExisted",1);					
			}
			else
			{
				myKey.CreateSubKey("Software\\alririo\\Alririo eAcoustics Management\\WidgetHandle");
				myKey.SetValue("WidgetFormHandle",this.Handle.ToInt32());				
				myKey.SetValue("WidgetExisted",1);
			}
		}

     	/// <summary>
     	/// Both ids are checked before the base call, and every other message passes through
     	/// unchanged.
     	/// </summary>
     	protected override void WndProc(ref Message m)
		{
			const int ACOUSTIC_MODE_SILENT = 0x0312;
			const int ACOUSTIC_MODE_PERFORMANCE = 0x0313;

            if (m.Msg == ACOUSTIC_MODE_SILENT)
            {
                imgBtn_Quiet.Checked = true;
            }

            if (m.Msg == ACOUSTIC_MODE_PERFORMANCE)
            {
                imgBtn_Prof.Checked = true;
            }

			base.WndProc(ref m);
		}

		/// <summary>
		/// Rebuilds m_mapBG at the current size and disposes the previous bitmap first. The
		/// background is drawn 26 px down, which leaves the top strip of the 32bpp ARGB bitmap
		/// transparent.
		/// </summary>
		protected override void CreateBG()
		{
			if(m_mapBG != null)
			{
				m_mapBG.Dispose();
				m_mapBG=null;
			}

			m_mapBG= new Bitmap(Size.Width,Size.Height,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			if(m_mapBG==null)
			{
				return;
			}

			Graphics graph=Graphics.FromImage(m_mapBG);
			if(graph==null)
			{
				return;
			}			
			graph.DrawImage(eAcoustics_WResources.BG_NEW,new Rectangle(0,26, eAcoustics_WResources.BG_NEW.Width,eAcoustics_WResources.BG_NEW.Height));
			graph.Dispose();
			OnPaint();			
		}

		/// <summary>
		/// Returns early on uncheck, because unchecking a button also raises CheckedChanged.
		/// </summary>
		private void imgBtn_Quiet_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!imgBtn_Quiet.Checked)
			{
				return;
			}
			// The drive speed is set on a separate thread so the handler continues without waiting
			// for it.
			ThreadStart t = new ThreadStart(SetQuietODDSpeed);
			Thread th = new Thread(t);
			th.Start();
			
			instAcDcThrottleMode.iAcDc= 0;
			instAcDcThrottleMode.AcThrottleMode = clsPwrFunctions.PO_THROTTLE_CONSTANT;
			clsPwrFunctions.WtProcessorPwrScheme(iActiveSchemeID,ref instAcDcThrottleMode);
			eAcoustics.PowerFunctions.clsPwrFunctions.SetSilentPwrScheme(0);
			
			// The scheme is written again after SetSilentPwrScheme(0).
			clsPwrFunctions.WtProcessorPwrScheme(iActiveSchemeID,ref instAcDcThrottleMode);

			ChangeAPSetting();
		}

		private void imgBtn_Prof_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!imgBtn_Prof.Checked)
			{
				return;
			}
			ThreadStart t = new ThreadStart(SetProfODDSpeed);
			Thread th = new Thread(t);
			th.Start();

			instAcDcThrottleMode.iAcDc= 0;
			// Professional writes the adaptive throttle mode, calls SetWhisperPwrScheme(0) and
			// makes one write.
			instAcDcThrottleMode.AcThrottleMode = clsPwrFunctions.PO_THROTTLE_ADAPTIVE;
			clsPwrFunctions.WtProcessorPwrScheme(iActiveSchemeID,ref instAcDcThrottleMode);
			eAcoustics.PowerFunctions.clsPwrFunctions.SetWhisperPwrScheme(0);
			
			ChangeAPSetting();
		}

		private void SetQuietODDSpeed()
		{
			// A new controller is created on each call; the arguments are passed exactly as they
			// stand.
			ODDSpeedController oSpeedController = new ODDSpeedController(); 
			oSpeedController.SetGlobalSpeed(0,2);  
		}

		private void SetProfODDSpeed()
		{
			ODDSpeedController oSpeedController = new ODDSpeedController(); 
			oSpeedController.SetGlobalSpeed(0,52);   
		}

		private void picBox_Icon_Click(object sender, System.EventArgs e)
		{
            // EESHOWWIDGET is 0x400 + 1283 = 2307.
            const int WM_USER=0x400;
            const int EESHOWWIDGET = WM_USER+1283;
            
            int MainUIHandle=0;
            // The main UI window is located by its exact title; PostMessage queues the message and
            // returns without waiting for it to be handled.
            MainUIHandle=Alririo.Empowering.WIN32.FindWindow(null,"Alririo Empowering Technology 2.0");
            Alririo.Empowering.WIN32.PostMessage(MainUIHandle,EESHOWWIDGET,1000,0);
		}

		/// <summary>
		/// Reads the other window's handle from the APHandle key and sends the silent or
		/// performance id, depending on which button is checked. SendMessage waits until that
		/// window has processed the message. Any exception, such as a missing or unparsable value,
		/// is swallowed so the mode change still completes.
		/// </summary>
		private void ChangeAPSetting()
		{
			try
			{
				const int ACOUSTIC_MODE_SILENT = 0x0312;
				const int ACOUSTIC_MODE_PERFORMANCE = 0x0313;
							
				int iAPHandle;
				int iAPExisted;
				RegistryKey myKey = Registry.LocalMachine.OpenSubKey("Software\\alririo\\Alririo eAcoustics Management\\APHandle",true);
				if (myKey!=null)
				{					
					iAPExisted=Convert.ToInt32(myKey.GetValue("APExisted").ToString());					
					if (myKey.GetValue("APExisted")!=null && iAPExisted==1)
					{						
						iAPHandle=Convert.ToInt32(myKey.GetValue("APFormHandle").ToString());
						if(imgBtn_Quiet.Checked)
						{
							SendMessage(iAPHandle,ACOUSTIC_MODE_SILENT,0,0);							
						}
						if(imgBtn_Prof.Checked)
						{							
							SendMessage(iAPHandle,ACOUSTIC_MODE_PERFORMANCE,0,0);
						}
					}
				}			
			}
			catch 
			{
			}

		}
	}
}
