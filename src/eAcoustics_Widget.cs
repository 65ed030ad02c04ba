/*
 * Shows a widget with two image radios that set the processor throttle mode of the active power
 * scheme to constant (quiet) or adaptive (professional). The constructor reads the active scheme
 * to pick the starting radio and publishes the window handle in the registry. Checking a radio
 * writes the scheme, starts a SpeedControlLib call on a thread, and sends 786 or 787 to a window
 * whose handle comes from the registry. WndProc accepts the same two messages, so that window can
 * set the radios in turn.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using eAcoustics.PowerFunctions;


namespace eAcoustics
{
	public class eAcoustics_Widget : Acer.Empowering.Windows.Forms.BaseWidget
	{
		private Acer.Empowering.Windows.Forms.PictureBox picBox_Icon;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_Title;
		private Acer.Empowering.Windows.Forms.ImageRadio imgBtn_Prof;
		private Acer.Empowering.Windows.Forms.ImageRadio imgBtn_Quiet;

		[DllImport("user32.dll")]
		public static extern void SendMessage(int hWnd, int message, int wParam, int lParam);

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// One reused buffer passed by ref to WtProcessorPwrScheme; only iAcDc and AcThrottleMode
		/// are set in this class.
		/// </summary>
		private AcDcThrottleMode instAcDcThrottleMode = new AcDcThrottleMode();
		private int iActiveSchemeID = 0;
		private int iAcPowerScheme = 0;



		public eAcoustics_Widget()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set self definition
			this.AutoScale = false;
			
			//Set ImageRadio Pictures
			this.imgBtn_Prof.DisabledImage = eAcoustics_WResources.Widget_UnRadio_D;
			// Unchecked states use the Widget_UnRadio images and checked states use the
			// Widget_Radio images, with the suffixes N, H, P and D for normal, hovered, pressed
			// and disabled; these replace the images InitializeComponent loaded.
			this.imgBtn_Prof.NormalImage = eAcoustics_WResources.Widget_UnRadio_N;
			this.imgBtn_Prof.HoveredImage = eAcoustics_WResources.Widget_UnRadio_H;
			this.imgBtn_Prof.PressedImage = eAcoustics_WResources.Widget_UnRadio_P;
			this.imgBtn_Prof.CheckedDisabledImage = eAcoustics_WResources.Widget_Radio_D;
			this.imgBtn_Prof.CheckedHoveredImage = eAcoustics_WResources.Widget_Radio_H;
			this.imgBtn_Prof.CheckedNormalImage = eAcoustics_WResources.Widget_Radio_N;
			this.imgBtn_Prof.CheckedPressedImage = eAcoustics_WResources.Widget_Radio_P;

			this.imgBtn_Quiet.DisabledImage = eAcoustics_WResources.Widget_UnRadio_D;
			this.imgBtn_Quiet.NormalImage = eAcoustics_WResources.Widget_UnRadio_N;
			this.imgBtn_Quiet.HoveredImage = eAcoustics_WResources.Widget_UnRadio_H;
			this.imgBtn_Quiet.PressedImage = eAcoustics_WResources.Widget_UnRadio_P;
			this.imgBtn_Quiet.CheckedDisabledImage = eAcoustics_WResources.Widget_Radio_D;
			this.imgBtn_Quiet.CheckedHoveredImage = eAcoustics_WResources.Widget_Radio_H;
			this.imgBtn_Quiet.CheckedNormalImage = eAcoustics_WResources.Widget_Radio_N;
			this.imgBtn_Quiet.CheckedPressedImage = eAcoustics_WResources.Widget_Radio_P;


			this.buttonClose.Location = new System.Drawing.Point(300,34);

			// InitializeComponent adds only the two radios and the icon to Controls, so the three
			// labels reach the base class only through this list.
			this.lstOtherObject.Add(this.label1);
			this.lstOtherObject.Add(this.label2);
			this.lstOtherObject.Add(this.label_Title);

			OnPaint();

			this.iActiveSchemeID = clsPwrFunctions.AtvPwrScheme();
			this.iAcPowerScheme = clsPwrFunctions.RdProcessorPwrScheme(this.iActiveSchemeID);
			// Both radios are cleared, then exactly one is checked: quiet when the scheme's
			// throttle value equals PO_THROTTLE_CONSTANT, and professional for any other value.
			this.imgBtn_Quiet.Checked = false;
			this.imgBtn_Prof.Checked = false;
			if( this.iAcPowerScheme == clsPwrFunctions.PO_THROTTLE_CONSTANT )
				this.imgBtn_Quiet.Checked = true;
			else
				this.imgBtn_Prof.Checked = true;

			RecordFormHandle();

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eAcoustics_Widget));
            this.imgBtn_Quiet = new Acer.Empowering.Windows.Forms.ImageRadio();
            this.imgBtn_Prof = new Acer.Empowering.Windows.Forms.ImageRadio();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Title = new System.Windows.Forms.Label();
            this.picBox_Icon = new Acer.Empowering.Windows.Forms.PictureBox();
            this.SuspendLayout();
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
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((byte)(0)));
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
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((byte)(0)));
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
            this.label_Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            // 
            // picBox_Icon
            // 
            this.picBox_Icon.BackColor = System.Drawing.Color.Transparent;
            this.picBox_Icon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.picBox_Icon.Image = ((System.Drawing.Bitmap)(resources.GetObject("picBox_Icon.Image")));
            this.picBox_Icon.Location = new System.Drawing.Point(17, 2);
            this.picBox_Icon.Name = "picBox_Icon";
            this.picBox_Icon.Size = new System.Drawing.Size(90, 90);
            this.picBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox_Icon.TabIndex = 0;
            this.picBox_Icon.TabStop = false;
            this.picBox_Icon.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.Control_Invalidated);
            this.picBox_Icon.Cursor = Cursors.Hand;
            this.picBox_Icon.Click +=new EventHandler(picBox_Icon_Click);
            // 
            // eAcoustics_Widget
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(360, 294);
            this.Controls.Add(this.imgBtn_Prof);
            this.Controls.Add(this.imgBtn_Quiet);
            this.Controls.Add(this.picBox_Icon);
            this.Name = "eAcoustics_Widget";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Writes WidgetFormHandle and WidgetExisted = 1 under HKLM. These are the counterpart of
		/// the APHandle values that ChangeAPSetting reads, so the other side can find this window
		/// and send it 786 or 787.
		/// </summary>
		private void RecordFormHandle()
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software", true);

			key.CreateSubKey(@"acer\Acer eAcoustics Management\WidgetHandle");

			Microsoft.Win32.RegistryKey setKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\acer\Acer eAcoustics Management\WidgetHandle",true); 

			if (setKey != null)
			{
				setKey.SetValue("WidgetFormHandle", (int) this.Handle);
				setKey.SetValue("WidgetExisted", 1);
			}

		}
		/// <summary>
		/// Message 786 checks the quiet radio and 787 the professional one; the message is still
		/// passed to base.WndProc afterwards.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{

			if ( m.Msg == 786 ) {// Quiet Mode
				this.imgBtn_Quiet.Checked = true;
			}
			if ( m.Msg == 787 ) {// Professional Mode
				this.imgBtn_Prof.Checked = true;
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// Rebuilds the background bitmap at the widget's current size, disposing the old one
		/// first. BG_NEW is drawn at its natural size from y = 26 down, so the rows above it are
		/// left undrawn.
		/// </summary>
		protected override void CreateBG()
		{
			if ( m_mapBG != null )
			{
				m_mapBG.Dispose();
				m_mapBG = null;
			}
			m_mapBG = new System.Drawing.Bitmap( base.Size.Width, base.Size.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

			if ( m_mapBG == null )
				return;
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(m_mapBG);
			if ( g == null )
				return;
			g.DrawImage( eAcoustics_WResources.BG_NEW, new System.Drawing.Rectangle(0, 26, eAcoustics_WResources.BG_NEW.Width, eAcoustics_WResources.BG_NEW.Height) );
			g.Dispose();
			OnPaint();
		}

		private void imgBtn_Quiet_CheckedChanged(object sender, System.EventArgs e)
		{
			// A radio that becomes unchecked returns here, so only the newly checked radio writes
			// settings.
			if ( !this.imgBtn_Quiet.Checked )
				return;
			// The SpeedControlLib call runs on a new thread, so the UI thread does not wait for
			// it.
			System.Threading.ThreadStart SetQ_E = new System.Threading.ThreadStart (this.SetQuietODDSpeed);
			System.Threading.Thread SetQ_T = new System.Threading.Thread(SetQ_E);
			SetQ_T.Start();

			this.instAcDcThrottleMode.iAcDc				= 0;
			this.instAcDcThrottleMode.AcThrottleMode	= clsPwrFunctions.PO_THROTTLE_CONSTANT;			// Quiet scheme
			clsPwrFunctions.WtProcessorPwrScheme(this.iActiveSchemeID, ref this.instAcDcThrottleMode );

			// The same throttle mode is written again after SetSilentPwrScheme(0); the
			// professional handler writes it only once, before SetWhisperPwrScheme(0).
			clsPwrFunctions.SetSilentPwrScheme(0);
			clsPwrFunctions.WtProcessorPwrScheme(this.iActiveSchemeID, ref this.instAcDcThrottleMode );
			ChangeAPSetting();
		}
		
		private void imgBtn_Prof_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( !this.imgBtn_Prof.Checked )
				return;
			System.Threading.ThreadStart SetP_E = new System.Threading.ThreadStart (this.SetProfODDSpeed);
			System.Threading.Thread SetP_T = new System.Threading.Thread(SetP_E);
			SetP_T.Start();

			this.instAcDcThrottleMode.iAcDc				= 0;
			this.instAcDcThrottleMode.AcThrottleMode	= clsPwrFunctions.PO_THROTTLE_ADAPTIVE;			// Professional for Quiet disable
			clsPwrFunctions.WtProcessorPwrScheme(this.iActiveSchemeID, ref this.instAcDcThrottleMode );
			clsPwrFunctions.SetWhisperPwrScheme(0);
			ChangeAPSetting();
		}

		private void SetQuietODDSpeed()
		{
			SpeedControlLib.ODDSpeedController objSpdCtl = new SpeedControlLib.ODDSpeedControllerClass();
			objSpdCtl.SetGlobalSpeed(0, 2);
		}
		
		private void SetProfODDSpeed()
		{
			SpeedControlLib.ODDSpeedController objSpdCtl = new SpeedControlLib.ODDSpeedControllerClass();
			objSpdCtl.SetGlobalSpeed(0, 52);
		}

		/// <summary>
		/// Posts 2307 with wParam 1000 to the window whose title matches; PostMessage returns
		/// without waiting.
		/// </summary>
		private void picBox_Icon_Click(object sender, System.EventArgs e)
		{
			int eTWndPtr = 0;
			eTWndPtr = Acer.Empowering.WIN32.FindWindow(null, "Acer Empowering Technology 2.0");
			Acer.Empowering.WIN32.PostMessage(eTWndPtr, 2307, 1000, 0);
		}

		private void ChangeAPSetting()
		{
			int cAPWndPtr;
			int cIsExisted;
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\acer\Acer eAcoustics Management\APHandle",true);
			if (key == null)
				return;
			// A missing APExisted value counts as 0, and only a value of 1 leads to reading
			// APFormHandle. For example, APExisted "1" and APFormHandle "1234" with the quiet
			// radio checked send message 786 to window 1234.
			cIsExisted = key.GetValue("APExisted") != null ? Convert.ToInt32(key.GetValue("APExisted").ToString()) : 0;
			if (key.GetValue("APExisted") != null && cIsExisted == 1)
			{
				cAPWndPtr = Convert.ToInt32(key.GetValue("APFormHandle").ToString());
				if (this.imgBtn_Quiet.Checked)
					SendMessage( cAPWndPtr,786,0,0 );
				
				if (this.imgBtn_Prof.Checked)
					SendMessage( cAPWndPtr,787,0,0 );

			}
		}


	}
}
