/*
 * Lays out the move screen and, on Move, starts a ContentMover on a background thread, locking the
 * Move and Previous buttons until the mover reports that its thread has exited. The mover's log
 * and exit events are sent back to the UI thread through Invoke, where log lines are appended and
 * the buttons are enabled again.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Briravex.BlogMover.Common;
using Briravex.BlogMover.ConfigScreens.MoveContentHelpers;

namespace Briravex.BlogMover.ConfigScreens
{
    /// <summary>
    /// Shows the two engines, and runs the move on a worker thread with its log.
    /// </summary>
    class MoveContent : BaseScreen
    {
        /// <summary>
        /// The constructor sets only the bounds of the two engine labels; they are internal so
        /// their Text can be set from outside this class.
        /// </summary>
        internal Label sourceEngineLabel = new Label();
        internal Label destinationEngineLabel = new Label();
        private TextBox logTextBox = new TextBox();
        private Button moveButton = new Button();
        /// <summary>
        /// Kept so the screen can hand the form to ContentMover and reach the form's Previous
        /// button.
        /// </summary>
        private MainForm mainForm;

        internal MoveContent(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Label fromLabel = new Label();
            fromLabel.Text = "From:";
            fromLabel.SetBounds(10, 10, 50, 20);
            sourceEngineLabel.SetBounds(60, 10, 400, 20);
            Label toLabel = new Label();
            toLabel.Text = "To:";
            toLabel.SetBounds(10, 32, 50, 20);
            destinationEngineLabel.SetBounds(60, 32, 400, 20);
            moveButton.Text = "Move";
            moveButton.SetBounds(500, 20, 80, 26);
            moveButton.Click += new EventHandler(moveButton_Click);
            logTextBox.Multiline = true;
            logTextBox.ReadOnly = true;
            logTextBox.ScrollBars = ScrollBars.Both;
            logTextBox.Height = 280;
            // The log is docked to the bottom at 280 pixels high. In the 350-pixel panel it spans
            // y 70 to 350, below the labels and the button, which end by y 52.
            logTextBox.Dock = DockStyle.Bottom;
            this.Controls.AddRange(new Control[] { fromLabel, sourceEngineLabel, toLabel, destinationEngineLabel, moveButton, logTextBox });
        }

        private void moveButton_Click(object sender, EventArgs e)
        {
            moveButton.Enabled = false;
            // Previous is locked too, so the wizard cannot leave this screen while the move runs.
            // Both buttons are enabled again only in mover_ThreadExited.
            mainForm.previousButton.Enabled = false;
            ContentMover mover = new ContentMover(mainForm);
            mover.LogEvent += new ContentMover.LogEventHandler(mover_LogEvent);
            mover.ThreadExited += new EventHandler(mover_ThreadExited);
            Thread moveThread = new Thread(new ThreadStart(mover.StartContentMove));
            // As a background thread it does not keep the process alive once the main form closes.
            moveThread.IsBackground = true;
            moveThread.Start();
        }

        private void mover_LogEvent(object sender, LogEventArgs lEventArgs)
        {
            // This runs on whatever thread raised the event, so the append goes through Invoke.
            // Replace turns each bare \n into a text box line break, so "a\nb" shows as "a" and
            // "b" on two lines, followed by one more break.
            this.Invoke(new MethodInvoker(delegate { logTextBox.AppendText(lEventArgs.LogMessage.Replace("\n", Environment.NewLine) + Environment.NewLine); }));
        }

        private void mover_ThreadExited(object sender, EventArgs e)
        {
            // Invoke moves the re-enabling onto the UI thread, because the exit event is raised
            // from the mover's side and not from a click.
            this.Invoke(new MethodInvoker(delegate { moveButton.Enabled = true; mainForm.previousButton.Enabled = true; }));
        }
    }
}
