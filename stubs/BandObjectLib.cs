// Stand-in for BandObjectLib, the library by which Windows Explorer hosts a band object through COM.
// Explorer does not run here: the host (the example, a test) hands the band its browser window by SetSite.
namespace BandObjectLib
{
	using System;
	using System.Windows.Forms;

	public class BandObject : UserControl
	{
		protected SHDocVw.WebBrowserClass Explorer;

		public void SetSite(object pUnkSite)
		{
			Explorer = pUnkSite as SHDocVw.WebBrowserClass;
		}
	}

	[Flags]
	public enum BandObjectStyle
	{
		Vertical = 1,
		Horizontal = 2,
		ExplorerToolbar = 4,
		TaskbarToolBar = 8
	}

	public class BandObjectAttribute : Attribute
	{
		public string Name;
		public BandObjectStyle Style;
		public string HelpText;

		public BandObjectAttribute(string name, BandObjectStyle style)
		{
			Name = name;
			Style = style;
		}
	}
}
