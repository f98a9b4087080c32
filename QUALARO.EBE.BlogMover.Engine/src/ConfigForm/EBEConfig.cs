/*
 * Lays out a label, a text box and an OK button at fixed pixel positions in code and, on OK,
 * writes the trimmed text into the engine passed to the constructor.
 */
using System;
using System.Windows.Forms;
using Briravex.BlogMover.Common;

namespace QUALARO.EBE.BlogMover.Engine.ConfigForm
{
    /// <summary>
    /// Takes the URL of the blog site; OK hands it to the engine and marks the engine configured.
    /// </summary>
    public class EBEConfig : BlogEngineConfigForm
    {
        private EBE engine;
        private TextBox urlTextBox = new TextBox();

        public EBEConfig(EBE engine)
        {
            this.engine = engine;
            Label urlLabel = new Label();
            urlLabel.Text = "Blog site URL:";
            urlLabel.SetBounds(10, 15, 100, 20);
            urlTextBox.SetBounds(110, 12, 280, 20);
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.SetBounds(400, 10, 60, 24);
            okButton.Click += new EventHandler(okButton_Click);
            this.Controls.AddRange(new Control[] { urlLabel, urlTextBox, okButton });
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            engine.BlogURL = urlTextBox.Text.Trim();
            // The text is trimmed first, so "  " gives "" and marks the engine not configured,
            // while " x " is stored as "x" and marks it configured.
            engine.SetConfiguration(engine.BlogURL.Length > 0);
        }
    }
}
