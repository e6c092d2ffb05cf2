// Stand-in for AxWMPLib, the Windows Media Player ActiveX control: a plain control that plays nothing.
namespace AxWMPLib
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public class AxWindowsMediaPlayer : Control, ISupportInitialize
	{
		public AxHost.State OcxState;

		public void BeginInit() {}

		public void EndInit() {}
	}
}
