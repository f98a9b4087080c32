/*
 * Lets an application administrator view and edit a fixed set of "Config" entries as a web part.
 * CreateChildControls reads each entry through SqlM into a text box or check box. Render lays
 * these controls out as a table, and UpdateDB_Click writes them all back when the button is
 * pressed. Each of the three steps asks SPH whether the current user is an application
 * administrator, and anyone else sees only a message label. The controls must exist before the
 * click handler runs, because it reads their Text and Checked values.
 */
namespace GARDALIX.ConfigurationUtility {
    using System;
    using System.Runtime.InteropServices;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    [Guid("AD48849A-7A32-46bb-83E7-CE6614A44935")]
    public class ConfigurationUtility : WebPart {

        TextBox ManagementURL;
        TextBox PwdExpire;
        TextBox UACApprovers;
        TextBox SCApprovers;
        TextBox UserManagers;
        TextBox eMailSource;
        TextBox SMTPHost;
        CheckBox SSPwdReset;
        Button btnUpdateDB;
        Label TextLabel;
        /// <summary>
        /// Both helpers are created once per instance in the constructor. SqlM supplies GetEntry
        /// and SetEntry, and SPH supplies the IsAppAdmin check used by every method below.
        /// </summary>
        GARDALIX.Common.SqlManager SqlM;
        GARDALIX.Common.SPHelper SPH;

        public ConfigurationUtility() {
            // WebPartExportMode.All lets every property be included when the web part is exported.
            this.ExportMode = WebPartExportMode.All;
            SPH = new GARDALIX.Common.SPHelper();
            SqlM = new GARDALIX.Common.SqlManager();
        }

        /// <summary>
        /// Administrator rights are checked again here because rendering runs separately from child
        /// control creation. Anyone else gets only the label, with the text set below.
        /// </summary>
        protected override void Render(HtmlTextWriter writer) {
            Boolean isAppAdmin = SPH.IsAppAdmin();
            if (!isAppAdmin)
            {
                TextLabel.Text = GARDALIX.ConfigurationUtility.Resources.NoFullControl;
                TextLabel.RenderControl(writer);
                return;
            }
            // Writes one row per child control, in the order CreateChildControls added them, each
            // prefixed by its ID. The button and the label get no ID, so their rows start with
            // just a space.
            writer.Write("<table border=\"1\" width=\"100%\" class=\"ms-authoringcontrols\">");
            foreach(Control c in Controls) {
                writer.Write("<tr><td>");
                writer.Write(c.ID + " ");
                c.RenderControl(writer);
                writer.Write("</td></tr>");
            }
            writer.Write("</table>");
        }

        protected override void CreateChildControls() {
            Boolean isAppAdmin = SPH.IsAppAdmin();
            // Fields are built only for administrators, so for anyone else they stay null and only
            // TextLabel exists.
            if (isAppAdmin)
            {
                ManagementURL = new TextBox();
                // The ID must stay the same across requests so that posted values reach this box
                // on postback and are in place when UpdateDB_Click reads Text.
                ManagementURL.ID = GARDALIX.ConfigurationUtility.Resources.ManagementURLId;
                ManagementURL.ToolTip = GARDALIX.ConfigurationUtility.Resources.ManagementURLTip;
                ManagementURL.Width = 500;
                ManagementURL.Text = SqlM.GetEntry("Config", "ManagementURL");
                // An empty stored entry falls back to the resource default, so the box does not
                // open blank.
                if (ManagementURL.Text.Length < 1)
                {
                    ManagementURL.Text = GARDALIX.ConfigurationUtility.Resources.ManagementURLText;
                }
                Controls.Add(ManagementURL);
                PwdExpire = new TextBox();
                PwdExpire.ID = GARDALIX.ConfigurationUtility.Resources.PWDExpireWindowId;
                PwdExpire.ToolTip = GARDALIX.ConfigurationUtility.Resources.PWDExpireWindowTip;
                PwdExpire.Text = SqlM.GetEntry("Config", "PwdExpiration");
                Controls.Add(PwdExpire);
                UACApprovers = new TextBox();
                UACApprovers.ID = GARDALIX.ConfigurationUtility.Resources.UACApproversId;
                UACApprovers.ToolTip = GARDALIX.ConfigurationUtility.Resources.UACApproversTip;
                UACApprovers.Text = SqlM.GetEntry("Config", "UACWorkflowApprovers");
                UACApprovers.Width = 500;
                // Input is capped at 500 characters in the browser; saving only trims it.
                UACApprovers.MaxLength = 500;
                UACApprovers.EnableViewState = true;
                Controls.Add(UACApprovers);
                SCApprovers = new TextBox();
                SCApprovers.ID = GARDALIX.ConfigurationUtility.Resources.SCApproversId;
                SCApprovers.ToolTip = GARDALIX.ConfigurationUtility.Resources.SCApproversTip;
                SCApprovers.Width = 500;
                SCApprovers.Text = SqlM.GetEntry("Config", "SCWorkflowApprovers");
                Controls.Add(SCApprovers);
                UserManagers = new TextBox();
                UserManagers.ID = GARDALIX.ConfigurationUtility.Resources.UserManagersId;
                UserManagers.ToolTip = GARDALIX.ConfigurationUtility.Resources.UserManagersTip;
                UserManagers.Width = 500;
                UserManagers.Text = SqlM.GetEntry("Config", "UserManagementGroup");
                Controls.Add(UserManagers);
                SSPwdReset = new CheckBox();
                SSPwdReset.ID = GARDALIX.ConfigurationUtility.Resources.SSPwdResetId;
                // Only the exact stored text "true" checks the box, while "false", "True" or an
                // empty entry leave it unchecked. HtmlEncode leaves "true" unchanged.
                if(System.Web.HttpUtility.HtmlEncode(SqlM.GetEntry("Config", "SelfServicePwdResetEnabled")) == "true") {
                    SSPwdReset.Checked = true;
                } else {
                    SSPwdReset.Checked = false;
                }
                Controls.Add(SSPwdReset);
                eMailSource = new TextBox();
                eMailSource.ID = GARDALIX.ConfigurationUtility.Resources.EmailSourceId;
                eMailSource.ToolTip = GARDALIX.ConfigurationUtility.Resources.EmailSourceTip;
                eMailSource.Width = 500;
                eMailSource.Text = SqlM.GetEntry("Config", "eMailSource");
                Controls.Add(eMailSource);
                SMTPHost = new TextBox();
                SMTPHost.ID = GARDALIX.ConfigurationUtility.Resources.SMTPHostId;
                SMTPHost.ToolTip = GARDALIX.ConfigurationUtility.Resources.SMTPHostTip;
                SMTPHost.Width = 500;
                SMTPHost.Text = SqlM.GetEntry("Config", "SMTPHost");
                Controls.Add(SMTPHost);
                btnUpdateDB = new Button();
                btnUpdateDB.Text = GARDALIX.ConfigurationUtility.Resources.UpdateButtonText;
                btnUpdateDB.ToolTip = GARDALIX.ConfigurationUtility.Resources.UpdateButtonTip;
                // The handler is wired during creation on each request, so the postback click is
                // raised on this instance.
                btnUpdateDB.Click += new EventHandler(UpdateDB_Click);
                Controls.Add(btnUpdateDB);
            }
            // The label is created outside the admin branch because Render's non-admin path and
            // the click handler both set its text.
            TextLabel = new Label();
            TextLabel.ToolTip =GARDALIX.ConfigurationUtility.Resources.TextLabelTip;
            TextLabel.Text = "";
            Controls.Add(TextLabel);
        }

        private void UpdateDB_Click(Object sender, EventArgs e) {
            // Rights are checked again at click time, and for a non-administrator nothing is
            // written.
            Boolean isAppAdmin = SPH.IsAppAdmin();
            if (isAppAdmin)
            {
                // Every text setting is trimmed and stored as typed; the text boxes encode it when
                // they render. All seven are written on each click, so a field left empty
                // overwrites its stored entry with an empty value.
                SqlM.SetEntry("Config", "ManagementURL", ManagementURL.Text.Trim());
                SqlM.SetEntry("Config", "PwdExpiration", PwdExpire.Text.Trim());
                SqlM.SetEntry("Config", "UACWorkflowApprovers", UACApprovers.Text.Trim());
                SqlM.SetEntry("Config", "SCWorkflowApprovers", SCApprovers.Text.Trim());
                SqlM.SetEntry("Config", "UserManagementGroup", UserManagers.Text.Trim());
                SqlM.SetEntry("Config", "eMailSource", eMailSource.Text.Trim());
                SqlM.SetEntry("Config", "SMTPHost", SMTPHost.Text.Trim());
                // The setting is stored as the literal "true" or "false", the same text
                // CreateChildControls compares against when it sets the check box.
                if (SSPwdReset.Checked)
                {
                    SqlM.SetEntry("Config", "SelfServicePwdResetEnabled", "true");
                }
                else
                {
                    SqlM.SetEntry("Config", "SelfServicePwdResetEnabled", "false");
                }
                // The confirmation appears in the label's row, the last row Render writes.
                TextLabel.Text = GARDALIX.ConfigurationUtility.Resources.DatabaseUpdated;
            }
        }
    }
}
