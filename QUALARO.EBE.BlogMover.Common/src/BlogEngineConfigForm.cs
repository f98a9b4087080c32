using System.Windows.Forms;

namespace QUALARO.EBE.BlogMover.Common
{
	/// <summary>
	/// The screen on which an engine takes its settings.
	/// </summary>
	public class BlogEngineConfigForm : UserControl
	{
	}
}
