// Stands in for Windows Explorer: creates the band, hands it a browser window and shows it in a window of its own.
using System;
using System.Windows.Forms;
using BandObjectLib;
using ToolBar;

static class Program
{
	/// <summary>
	/// Windows Forms and COM controls need a single-threaded apartment.
	/// </summary>
	[STAThread]
	static void Main()
	{
		ToolBarControl band = new ToolBarControl();
		band.SetSite(new SHDocVw.WebBrowserClass());
		Form form = new Form();
		// The title is the band's BandObjectAttribute name; without that attribute this throws.
		form.Text = ((BandObjectAttribute)Attribute.GetCustomAttribute(typeof(ToolBarControl), typeof(BandObjectAttribute))).Name;
		form.ClientSize = band.Size;
		form.Controls.Add(band);
		Application.Run(form);
	}
}
