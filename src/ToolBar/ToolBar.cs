/*
 * A horizontal band toolbar that hosts a link label and an embedded media player ActiveX control;
 * clicking the link makes the host window navigate to a web page. A companion installer, found by
 * the install tools through its attribute, registers the band library and this assembly for COM
 * interop after install by launching regasm, and unregisters both after uninstall.
 */
namespace ToolBar
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Configuration.Install;
	using System.Resources;
	using BandObjectLib;
	using System.Runtime.InteropServices;
	using AxWMPLib;

	//boilerplate code:  These are the GUIDs and attribute the component has for how it likes to be pushed around
	[GuidAttribute("AE07101B-46D4-4a98-AF68-0333EA26E113")]
	[BandObject("ToolBarDemo", BandObjectStyle.Horizontal | BandObjectStyle.ExplorerToolbar | BandObjectStyle.TaskbarToolBar, HelpText="Installed in one shot.")]
	public class ToolBarControl : BandObject
	{
		/// <summary>
		/// Navigate takes its optional arguments by ref as object, so these boxed fields supply
		/// them: flags is a boxed zero, and o, an empty string, fills the last three arguments.
		/// </summary>
		object o = String.Empty, flags=0;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
		
		private System.ComponentModel.Container components = null;

		public ToolBarControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ToolBarControl));
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
			((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
			this.SuspendLayout();
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(32, 48);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabIndex = 0;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Code Project";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// axWindowsMediaPlayer1
			// 
			this.axWindowsMediaPlayer1.Enabled = true;
			this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(176, 8);
			this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
			this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
			this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(208, 88);
			this.axWindowsMediaPlayer1.TabIndex = 1;
			// 
			// ToolBarControl
			// 
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Controls.Add(this.axWindowsMediaPlayer1);
			this.Controls.Add(this.linkLabel1);
			this.Name = "ToolBarControl";
			this.Size = new System.Drawing.Size(528, 112);
			((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Explorer.Navigate("http://www.codeproject.com",ref flags, ref o, ref o, ref o);
		}

	}

	[RunInstaller(true)]
	public class InstallToolBar : System.Configuration.Install.Installer
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// GetRuntimeDirectory returns a path ending in a directory separator, so "regasm.exe" can
		/// be appended directly.
		/// </summary>
		private string AppPath = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
		private string BandObjectPath = String.Empty;
		private string ExecAssmPath = String.Empty;


		public InstallToolBar()
		{
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
				
			this.AfterUninstall += new System.Configuration.Install.InstallEventHandler(this.InstallToolBar_AfterUninstall);
			this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.InstallToolBar_AfterInstall);
		}
		#endregion

		private void InstallToolBar_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
		{
			try
			{
				// Use RegAsm.exe to register the assembly for COM interop.  
				BandObjectPath = System.Reflection.Assembly.GetExecutingAssembly().Location.Remove(System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf("\\"),System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.Length +5);
				// The Remove above cuts, from the last backslash, a span of assembly-name length
				// plus 5 (the backslash and ".dll"), leaving the folder. For example,
				// C:\App\ToolBar.dll has a 7-character name, so 12 characters are removed from
				// index 6, giving C:\App. This relies on the file name being the assembly name
				// plus ".dll".
				BandObjectPath +="\\BandObjectLib.dll";
				// The quotes keep a path with spaces as one regasm argument.
				BandObjectPath = "\"" + BandObjectPath + "\"";
				ExecAssmPath = "\"" + System.Reflection.Assembly.GetExecutingAssembly().Location + "\"";
				// Process.Start does not wait, so the handler returns before either registration
				// finishes and never sees regasm's result.
				System.Diagnostics.Process.Start(AppPath + "regasm.exe ", BandObjectPath);
				System.Diagnostics.Process.Start(AppPath + "regasm.exe ", ExecAssmPath); // Code Project ToolBar.
			}
			catch(Exception ex)
			{
				// Errors go to the event log under this source instead of being rethrown, so the
				// install itself does not fail.
				System.Diagnostics.EventLog.WriteEntry("Install Exception",ex.Message);
			}
		}

		private void InstallToolBar_AfterUninstall(object sender, System.Configuration.Install.InstallEventArgs e)
		{
			try
			{
				// Use RegAsm.exe to unregister the assembly for COM interop.  
				BandObjectPath = System.Reflection.Assembly.GetExecutingAssembly().Location.Remove(System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf("\\"),System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.Length +5);
				BandObjectPath +="\\BandObjectLib.dll";
				BandObjectPath = "\"" + BandObjectPath + "\"";
				ExecAssmPath = "\"" + System.Reflection.Assembly.GetExecutingAssembly().Location + "\"";
				// The same paths as at install are rebuilt here, so the folder rule above applies
				// to uninstall as well.
				System.Diagnostics.Process.Start(AppPath + "regasm.exe ", "/unregister "+ BandObjectPath);
				System.Diagnostics.Process.Start(AppPath + "regasm.exe ", "/unregister "+ ExecAssmPath);
			}
			catch(Exception ex)
			{
				System.Diagnostics.EventLog.WriteEntry("UnInstall Exception",ex.Message);
			}
		}
	}
}
