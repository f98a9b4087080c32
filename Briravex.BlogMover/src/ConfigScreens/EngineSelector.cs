using System.Windows.Forms;
using Briravex.BlogMover.Common;

namespace Briravex.BlogMover.ConfigScreens
{
    /// <summary>
    /// Asks for the source or the destination engine; the drop-down's Tag tells the shared handler
    /// which one.
    /// </summary>
    class EngineSelector : BaseScreen
    {
        internal ComboBox enginesDropDown = new ComboBox();

        internal EngineSelector(EngineSelectorMode mode)
        {
            Label promptLabel = new Label();
            promptLabel.Text = mode == EngineSelectorMode.SourceEngine ? "Move the blog from:" : "Move the blog to:";
            promptLabel.SetBounds(10, 15, 120, 20);
            enginesDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
            enginesDropDown.SetBounds(130, 12, 300, 20);
            enginesDropDown.Tag = mode;
            this.Controls.AddRange(new Control[] { promptLabel, enginesDropDown });
        }
    }
}
