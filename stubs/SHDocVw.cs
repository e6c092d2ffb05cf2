// Stand-in for SHDocVw, the Windows Explorer window's browser: it keeps where it was sent and prints it.
namespace SHDocVw
{
	using System;

	public class WebBrowserClass
	{
		public string LocationURL = String.Empty;

		/// <summary>
		/// Ignores every argument but URL, unlike the real browser.
		/// </summary>
		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			LocationURL = URL;
			Console.WriteLine("Navigate " + URL);
		}
	}
}
