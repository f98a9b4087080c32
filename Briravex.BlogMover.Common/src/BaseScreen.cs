using System.Windows.Forms;

namespace Briravex.BlogMover.Common
{
    /// <summary>
    /// A wizard screen: the main form shows one at a time in its panel, filling it.
    /// </summary>
    public class BaseScreen : UserControl
    {
        public BaseScreen()
        {
            this.Dock = DockStyle.Fill;
        }
    }
}
