/*
 * Shows a fixed-size, topmost registration dialog. On load it fills one text box with a code read
 * from the first result of a WMI query. On button click it passes LicenseKey, that code and the
 * user's entered text to SignatureVerifier.VerifydataData. If that succeeds, the entered text is
 * written to a file under the application's startup folder and the dialog closes; otherwise a
 * message box is shown and the dialog stays open. Display text and control names are fetched by
 * numeric id through ResolveString.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using System.Windows.Forms;
using AppStartup;
using ComputerServices;
using System.Drawing;


namespace Registration
{
	[DesignerGenerated()]
    internal partial class RegistrationForm : Form
	{
		private object components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Panel1")]
		private Panel _Panel1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_RegisterCode")]
		private TextBox _TextBox_RegisterCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Label1")]
		private Label _Label1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TextBox_HddCode")]
		private TextBox _TextBox_HddCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		public object LicenseKey;

		/// <summary>
		/// The Load handler is attached and LicenseKey set to an empty string before the controls
		/// are built. LicenseKey stays empty unless a caller assigns it before the button is
		/// clicked.
		/// </summary>
		public RegistrationForm()
		{
			// The start-up hook runs before anything else in the constructor.
			Bootstrap();
			InitializeBase(this);
			Load += RegistrationForm_Load;
			LicenseKey = "";
			InitializeComponent();
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
            try
			{
				// Only the components container is disposed here, and only when disposing;
				// base.Dispose sits in finally so it runs even if that throws.
				if (disposing)
				{
					if (components != null)
					{
						((IDisposable)components).Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			Panel1 = new Panel();
			TextBox_HddCode = new TextBox();
			Label1 = new Label();
			Label2 = new Label();
			TextBox_RegisterCode = new TextBox();
			Button1 = new Button();
			this.Panel1.SuspendLayout();
			this.SuspendLayout();
			//
			//Panel1
			//
			this.Panel1.BorderStyle = BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.Button1);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.TextBox_RegisterCode);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Controls.Add(this.TextBox_HddCode);
			this.Panel1.Location = new Point(12, 12);
			this.Panel1.Name = (string)ResolveString(4194);
			this.Panel1.Size = new Size(362, 280);
			this.Panel1.TabIndex = 0;
			//
			//TextBox_HddCode
			//
			this.TextBox_HddCode.Location = new Point(117, 22);
			this.TextBox_HddCode.Name = (string)ResolveString(35536);
			this.TextBox_HddCode.Size = new Size(220, 21);
			this.TextBox_HddCode.TabIndex = 0;
			this.TextBox_HddCode.TextAlign = HorizontalAlignment.Center;
			//
			//Label1
			//
			this.Label1.Location = new Point(23, 22);
			this.Label1.Name = (string)ResolveString(4078);
			this.Label1.Size = new Size(88, 21);
			this.Label1.TabIndex = 1;
			this.Label1.Text = (string)ResolveString(35570);
			this.Label1.TextAlign = ContentAlignment.MiddleCenter;
			//
			//Label2
			//
			this.Label2.Location = new Point(23, 49);
			this.Label2.Name = (string)ResolveString(4128);
			this.Label2.Size = new Size(182, 21);
			this.Label2.TabIndex = 3;
			this.Label2.Text = (string)ResolveString(35586);
			this.Label2.TextAlign = ContentAlignment.MiddleCenter;
			//
			//TextBox_RegisterCode
			//
			this.TextBox_RegisterCode.Location = new Point(25, 73);
			this.TextBox_RegisterCode.Multiline = true;
			this.TextBox_RegisterCode.Name = (string)ResolveString(35618);
			this.TextBox_RegisterCode.Size = new Size(312, 134);
			this.TextBox_RegisterCode.TabIndex = 2;
			//
			//Button1
			//
			this.Button1.Location = new Point(213, 222);
			this.Button1.Name = (string)ResolveString(3588);
			this.Button1.Size = new Size(124, 32);
			this.Button1.TabIndex = 4;
			this.Button1.Text = (string)ResolveString(4494);
			this.Button1.UseVisualStyleBackColor = true;
			//
			//RegistrationForm
			//
			this.AutoScaleDimensions = new SizeF(6.0f, 12.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(386, 304);
			this.Controls.Add(this.Panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = (string)ResolveString(35662);
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = (string)ResolveString(35682);
			this.TopMost = true;
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.ResumeLayout(false);

		}
        internal virtual Panel Panel1
		{
			get
			{
				return _Panel1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Panel1 = value;
			}
		}
		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}
        internal virtual TextBox TextBox_RegisterCode
		{
			get
			{
				return _TextBox_RegisterCode;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox_RegisterCode = value;
			}
		}
		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
        internal virtual TextBox TextBox_HddCode
		{
			get
			{
				return _TextBox_HddCode;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox_HddCode = value;
			}
		}
		internal virtual Button Button1
		{
			get
			{
				return _Button1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Detaches Button1_Click from the old button before attaching it to the new one,
				// so assigning a new button never leaves the handler on two buttons.
				EventHandler handler = new EventHandler(Button1_Click);
				Button button = _Button1;
				if (button != null)
				{
					button.Click -= handler;
				}
				_Button1 = value;
				button = _Button1;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		private void RegistrationForm_Load(object sender, EventArgs e)
		{
			TextBox_HddCode.Text = GetHardwareCode();
		}

		/// <summary>
		/// Only the first WMI result is read, and later ones are ignored. If the query returns
		/// nothing, serial stays empty and then takes the short-value branch below.
		/// </summary>
		public static string GetHardwareCode()
		{
			string result;
			string serial = string.Empty;
			try
			{
				ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)ResolveString(35012));
				ManagementObjectCollection results = searcher.Get();
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = results.GetEnumerator())
				{
					if (enumerator.MoveNext())
					{
						ManagementBaseObject item = enumerator.Current;
						serial = item[(string)ResolveString(35082)].ToString().Trim();
					}
				}
				// A value shorter than 10 characters gets a fixed suffix appended once, and the
				// length is not checked again. For example, an empty serial becomes just the
				// suffix.
				if (serial.Length < 10)
				{
					serial = serial + (string)ResolveString(35110);
				}
				result = serial;
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing or null property, yields a fixed fallback string
				// instead of throwing. SetProjectError and ClearProjectError keep the Visual Basic
				// error state in step.
				ProjectData.SetProjectError(ex);
				result = (string)ResolveString(35134);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			bool verified = Register.Crypto.Security.SignatureVerifier.VerifydataData((string)LicenseKey, TextBox_HddCode.Text, TextBox_RegisterCode.Text);
			if (verified)
			{
				// The success message is shown before the file is written. WriteAllText with
				// append false replaces any earlier content, and Close runs only if the write does
				// not throw.
				Interaction.MsgBox(ResolveString(35694), MsgBoxStyle.OkOnly, "");
				((ServerComputer)AppHost.hK37RHmrEe).FileSystem.WriteAllText(Application.StartupPath + (string)ResolveString(34984), TextBox_RegisterCode.Text, false);
				Close();
			}
			else
			{
				Interaction.MsgBox(ResolveString(35720), MsgBoxStyle.OkOnly, "");
			}
		}

		internal static void Bootstrap()
		{
			StartupHelper.Initialize();
		}

		internal static void InitializeBase(object instance)
		{
			// The base constructor call: C# has already run Form's constructor.
		}

		/// <summary>
		/// The lookup returns object, so callers cast it to string where a string is required.
		/// </summary>
		internal static object ResolveString(int id)
		{
			return StringResources.ResourceStrings.xeDcUHZBMQ(id);
		}
	}
}
