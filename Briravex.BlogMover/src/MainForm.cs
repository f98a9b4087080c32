/*
 * Hosts the wizard. On Load it loads the engine types and starts the wizard; after that, the Next
 * and Previous buttons each switch on currentState to go one step forward or back. The fields are
 * internal so that the screens and helpers can share them; MoveContent, for instance, disables
 * previousButton while a move runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Briravex.BlogMover.Common;
using Briravex.BlogMover.BO;

namespace Briravex.BlogMover
{
    /// <summary>
    /// The wizard's window: a panel that shows the current screen, and the Previous/Next buttons
    /// that move through the states of StateMachine.
    /// </summary>
    public class MainForm : Form
    {
        internal Panel mainPanel = new Panel();
        /// <summary>
        /// Internal so that the move screen can disable it while content is moving.
        /// </summary>
        internal Button previousButton = new Button();
        internal Button nextButton = new Button();

        internal List<EngineType> allEnginesTypes;
        /// <summary>
        /// Read by both button handlers; this class itself never assigns it.
        /// </summary>
        internal StateMachine currentState;
        internal EngineType sourceEngineType;
        internal EngineType destinationEngineType;
        internal BlogMoverEngine sourceEngine;
        internal BlogMoverEngine destinationEngine;

        public MainForm()
        {
            this.Text = "Blog Mover";
            this.ClientSize = new System.Drawing.Size(600, 400);
            // The client area is 600 by 400. The panel takes the top 350 pixels, and the buttons
            // sit at y 362 and are 26 high, which leaves 12 pixels below them.
            mainPanel.SetBounds(0, 0, 600, 350);
            // Anchored on all four sides, so the current screen, which fills the panel, grows with
            // the window while the buttons keep to the bottom-right corner.
            mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            previousButton.Text = "< Previous";
            previousButton.SetBounds(400, 362, 90, 26);
            previousButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            previousButton.Click += new EventHandler(previousButton_Click);
            nextButton.Text = "Next >";
            nextButton.SetBounds(500, 362, 90, 26);
            nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nextButton.Click += new EventHandler(nextButton_Click);
            this.Controls.AddRange(new Control[] { mainPanel, previousButton, nextButton });
            this.Load += new EventHandler(MainForm_Load);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The engine types are loaded before StartWizard runs, so the list is in place when
            // the first screen is built.
            allEnginesTypes = Engines.LoadEnginesTypes();
            HelperFunctions.StartWizard(this);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Each case moves one step forward, for example from ConfigureSourceEngine to choosing
            // the destination. In MoveContent, the last state, no case matches and Next does
            // nothing.
            switch (currentState)
            {
                case StateMachine.AskSourceEngine:
                    HelperFunctions.ConfigureSourceEngine();
                    break;
                case StateMachine.ConfigureSourceEngine:
                    HelperFunctions.SelectDestinationEngine();
                    break;
                case StateMachine.AskDestinationEngine:
                    HelperFunctions.ConfigureDestinationEngine();
                    break;
                case StateMachine.ConfigureDestinationEngine:
                    HelperFunctions.MoveContent();
                    break;
            }
        }

        private void previousButton_Click(object sender, EventArgs e)
        {
            // The mirror of nextButton_Click: each case goes one step back. In AskSourceEngine,
            // the first state, no case matches and Previous does nothing.
            switch (currentState)
            {
                case StateMachine.ConfigureSourceEngine:
                    // Going back from the first configuration screen restarts the wizard, the same
                    // call that Load makes.
                    HelperFunctions.StartWizard(this);
                    break;
                case StateMachine.AskDestinationEngine:
                    HelperFunctions.ConfigureSourceEngine();
                    break;
                case StateMachine.ConfigureDestinationEngine:
                    HelperFunctions.SelectDestinationEngine();
                    break;
                case StateMachine.MoveContent:
                    HelperFunctions.ConfigureDestinationEngine();
                    break;
            }
        }
    }
}
