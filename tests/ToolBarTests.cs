/*
 * Checks the band from outside: clicking its link navigates the browser given by SetSite, the
 * example shows the band alone in a window titled with its attribute name, and installing then
 * uninstalling its assembly logs one entry each.
 */
namespace ToolBar.Tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;

	public class ToolBarTests
	{
		[Fact]
		public void LinkSendsExplorerToCodeProject()
		{
			SHDocVw.WebBrowserClass explorer = new SHDocVw.WebBrowserClass();
			ToolBarControl band = new ToolBarControl();
			band.SetSite(explorer);
			LinkLabel link = band.Controls.OfType<LinkLabel>().Single();
			Assert.Equal("Code Project", link.Text);
			Assert.Single(band.Controls.OfType<AxWMPLib.AxWindowsMediaPlayer>());
			// OnLinkClicked is protected, so reflection raises the click on the first link.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			Assert.Equal("http://www.codeproject.com", explorer.LocationURL);
		}

		[Fact]
		public void ExampleShowsTheBandInAWindowNamedAfterIt()
		{
			string title = null;
			Control[] shown = null;
			EventHandler idle = null;
			// The handler unhooks itself so it runs once, reads the form after Application.Run
			// starts, then closes it so Run returns.
			idle = (sender, e) => { Application.Idle -= idle; Form form = Application.OpenForms[0]; title = form.Text; shown = form.Controls.Cast<Control>().ToArray(); form.Close(); };
			Application.Idle += idle;
			Assembly.Load("example").EntryPoint.Invoke(null, null);
			Assert.Equal("ToolBarDemo", title);
			Assert.IsType<ToolBarControl>(Assert.Single(shown));
		}

		[Fact]
		public void InstallAndUninstallLogWhatStoppedThem()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// Points Mono's event log at a new folder, so only these runs' entries are read.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + folder);
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			// With no backslash in the path, LastIndexOf gives -1 and Remove throws; that message
			// is expected in every entry.
			string message = Record.Exception(() => bin.Remove(bin.LastIndexOf("\\"), 12)).Message;
			// Install runs first, then "/u" uninstalls, matching the expected order of sources.
			foreach (string uninstall in new[] { "", "/u " })
				Process.Start(new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe " + uninstall + "ToolBar.dll") { WorkingDirectory = bin, UseShellExecute = false }).WaitForExit();
			EventLogEntry[] entries = new EventLog("Application").Entries.Cast<EventLogEntry>().ToArray();
			Assert.Equal(new[] { "Install Exception", "UnInstall Exception" }, entries.Select(entry => entry.Source));
			Assert.All(entries, entry => Assert.Equal(message, entry.Message));
		}
	}
}
