using System;
using System.Windows.Forms;
using Briravex.BlogMover.Common;
using Briravex.BlogMover.ConfigScreens;
using Briravex.BlogMover.BO;


namespace Briravex.BlogMover
{
    /// <summary>
    /// Drives the wizard screens through the shared main form; StartWizard must run first, since
    /// every other method reads the stored mainForm field.
    /// </summary>
    public static class HelperFunctions
    {
        /// <summary>
        /// Disposes the existing control in the Panel, if any, and adds the newly
        /// passed screen.
        /// </summary>
        /// <param name="newScreen">New window to show in the Win Blog Mover</param>
        public static void SwapScreen(BaseScreen newScreen)
        {
            BaseScreen oldScreen = null;
            System.Windows.Forms.Panel mainPanel = mainForm.mainPanel;

            // Only the first control is treated as the current screen; Clear removes it from the
            // panel, and it is disposed unless it is an engine's configuration form, which its
            // engine keeps to show again.
            if (mainPanel.Controls.Count > 0)
            {
                oldScreen = mainPanel.Controls[0] as BaseScreen;
                mainPanel.Controls.Clear();
                if (oldScreen != null && !(oldScreen is BlogEngineConfigForm))
                    oldScreen.Dispose();
            }
            mainPanel.Controls.Add(newScreen);
        }

        /// <summary>
        /// Set once by StartWizard; every method here dereferences it without a null check.
        /// </summary>
        static MainForm mainForm = null;

        /// <summary>
        /// Starts the Migration Wizard
        /// </summary>
        /// <param name="mainFormInstance">The Main Form instance</param>
        public static void StartWizard(MainForm mainFormInstance)
        {
            //Store locally
            mainForm = mainFormInstance;

            //Disable buttons
            mainForm.nextButton.Enabled = false;
            mainForm.previousButton.Enabled = false;

            //Load the Wizard
            LoadEngineSelectorScreen(EngineSelectorMode.SourceEngine);
        }

        /// <summary>
        /// Load the Engine selector screen
        /// </summary>
        /// <param name="requestedMode">Selection Mode</param>
        private static void LoadEngineSelectorScreen(EngineSelectorMode requestedMode)
        {
            //Create an instance of the screen
            EngineSelector pScreen = new EngineSelector(requestedMode);

            //Bind the available engines to the data source of the drop down
            pScreen.enginesDropDown.DataSource = mainForm.allEnginesTypes;
            // EngineType has no EngineName member shown, so the combo box text comes from
            // EngineType.ToString, which returns the friendly name.
            pScreen.enginesDropDown.DisplayMember = "EngineName";

            //Hookup the event
            pScreen.enginesDropDown.SelectedIndexChanged += new EventHandler(enginesDropDown_SelectedIndexChanged);
            // Called once by hand so the current selection is recorded and Next is enabled even if
            // the user never changes the selection.
            enginesDropDown_SelectedIndexChanged(pScreen.enginesDropDown, new EventArgs());

            //Change to the correct state
            switch (requestedMode)
            {
                case EngineSelectorMode.SourceEngine:
                    mainForm.currentState = StateMachine.AskSourceEngine;
                    break;
                case EngineSelectorMode.DestinationEngine:
                    mainForm.currentState = StateMachine.AskDestinationEngine;
                    break;

            }

            // State is updated before the swap, so the screen is shown with the wizard already in
            // its new state.
            SwapScreen(pScreen);

        }

        /// <summary>
        /// Activates or Deactives the NEXT button based on the user's selection (if any)
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>
        public static void enginesDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Activate/Deactivate the next button based on user selection
            ComboBox comboBox = sender as ComboBox;

            // The Tag must hold an EngineSelectorMode; a null Tag makes this unboxing throw.
            switch ((EngineSelectorMode)comboBox.Tag)
            {
                case EngineSelectorMode.SourceEngine:
                    // Next is only enabled here, never disabled, so callers reset it to false
                    // before showing the selector.
                    mainForm.sourceEngineType = comboBox.SelectedItem as EngineType;
                    if (mainForm.sourceEngineType != null)
                        mainForm.nextButton.Enabled = true;
                    break;
                case EngineSelectorMode.DestinationEngine:
                    mainForm.destinationEngineType = comboBox.SelectedItem as EngineType;
                    if (mainForm.destinationEngineType != null)
                        mainForm.nextButton.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Configure source engine
        /// </summary>
        public static void ConfigureSourceEngine()
        {
            // The engine is created once and reused, so going back and forward keeps its
            // configuration; choosing another source type replaces it with an engine of that type.
            if (mainForm.sourceEngine == null || mainForm.sourceEngine.GetType() != mainForm.sourceEngineType.EngineClassType)
            {
                // Creates the plug-in by full type name from its own assembly; if the result is
                // not a BlogMoverEngine the next line throws.
                mainForm.sourceEngine = mainForm.sourceEngineType.EngineClassType.Assembly.CreateInstance(mainForm.sourceEngineType.EngineClassType.ToString()) as BlogMoverEngine;
                mainForm.sourceEngine.EngineConfigured += new EventHandler(engine_EngineConfigured);
            }
            //Show the screen and change the state
            SwapScreen(mainForm.sourceEngine.ConfigurationForm);
            mainForm.currentState = StateMachine.ConfigureSourceEngine;

            //Is the selected engine configured or not?
            if (mainForm.sourceEngine.IsConfigured == true)
                mainForm.nextButton.Enabled = true;
            else
                mainForm.nextButton.Enabled = false;

	        // Previous is enabled from this screen onward; the selector only enables it for the
	        // destination step.
	        mainForm.previousButton.Enabled = true;
        }

        /// <summary>
        /// Configure the selected Destination Engine
        /// </summary>
        public static void ConfigureDestinationEngine()
        {
            if (mainForm.destinationEngine == null || mainForm.destinationEngine.GetType() != mainForm.destinationEngineType.EngineClassType)
            {
                mainForm.destinationEngine = mainForm.destinationEngineType.EngineClassType.Assembly.CreateInstance(mainForm.destinationEngineType.EngineClassType.ToString()) as BlogMoverEngine;
                // Every engine counts as a source unless told otherwise, so only the destination
                // instance is flagged here.
                mainForm.destinationEngine.IsSource = false;
                mainForm.destinationEngine.EngineConfigured += new EventHandler(engine_EngineConfigured);
            }

            //Show the screen and change the state
            SwapScreen(mainForm.destinationEngine.ConfigurationForm);
            mainForm.currentState = StateMachine.ConfigureDestinationEngine;

            //Is the selected engine configured or not?
            if (mainForm.destinationEngine.IsConfigured == true)
                mainForm.nextButton.Enabled = true;
            else
                mainForm.nextButton.Enabled = false;

	        mainForm.previousButton.Enabled = true;
        }

        /// <summary>
        /// Activate the wizard's NEXT button
        /// </summary>
        /// <param name="sender">Source engine instance</param>
        /// <param name="e"></param>
        public static void engine_EngineConfigured(
            object sender,
            EventArgs e)
        {
            // Shared by both engines; it only enables Next, and does not check which engine raised
            // it.
            mainForm.nextButton.Enabled = true;
        }

        /// <summary>
        /// Ask the user for the destination blog platform engine
        /// </summary>
        public static void SelectDestinationEngine()
        {
            // Next stays off until a destination is selected in the drop-down.
            mainForm.nextButton.Enabled = false;
            mainForm.previousButton.Enabled = true;
            LoadEngineSelectorScreen(EngineSelectorMode.DestinationEngine);
        }


        /// <summary>
        /// Ask the move content screen
        /// </summary>
        public static void MoveContent()
        {
            // Next stays off on the final screen, because the move is started from the screen
            // itself.
            mainForm.nextButton.Enabled = false;
            mainForm.previousButton.Enabled = true;

            Briravex.BlogMover.ConfigScreens.MoveContent mcScreen = new Briravex.BlogMover.ConfigScreens.MoveContent(mainForm);

            //Set the Source and Destination
            mcScreen.sourceEngineLabel.Text = mainForm.sourceEngine.EngineName;
            mcScreen.destinationEngineLabel.Text = mainForm.destinationEngine.EngineName;


            //Show the screen
            SwapScreen(mcScreen);

            //Change state
            mainForm.currentState = StateMachine.MoveContent;
        }
    }
}
