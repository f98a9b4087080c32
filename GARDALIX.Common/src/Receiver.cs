using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;

namespace GARDALIX.Common
{
    /// <summary>
    /// Receiver to gather all the defaults from the WSP and store them into the web.conf
    /// </summary>
    public class Receiver : SPFeatureReceiver
    {
	    // Change the name to make it unique
        private String ownerName = "ECTSBase";

        /// <summary>
        /// Each property read throws if that property is missing from the feature definition.
        /// </summary>
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            String ldapHost = properties.Definition.Properties["LDAPHost"].Value;
            String ldapContainer = properties.Definition.Properties["LDAPContainer"].Value;
            String ldapPort = properties.Definition.Properties["LDAPSPort"].Value;
            String sqlServer = properties.Definition.Properties["SQLServer"].Value;
            String smtpHost = properties.Definition.Properties["SMTPHost"].Value;
            String mailFrom = properties.Definition.Properties["MailFrom"].Value;

            // The feature must be scoped to a web application, otherwise this cast fails.
            SPWebApplication webApp = (SPWebApplication)properties.Feature.Parent;

            // Start with the connection strings, they don't exist yet, so insert a default
            createModification(webApp, ownerName,
                "connectionStrings",
                "/configuration",
                "<connectionStrings />",
                10, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            createModification(webApp, ownerName,
                "add[@name=\"ADAMConnectionString\"]",
                "/configuration/connectionStrings",
                "<add name=\"ADAMConnectionString\" connectionString=\"LDAP://" + ldapHost + ":" + ldapPort + "/CN=Users," + ldapContainer + "\" />",
                20, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // Integrated Security makes SQL sign in with the identity that opens the connection,
            // which is why SqlManager reverts to the process identity.
            createModification(webApp, ownerName,
                "add[@name=\"DBConnectionString\"]",
                "/configuration/connectionStrings",
                "<add name=\"DBConnectionString\" connectionString=\"Data Source=" + sqlServer + "; Database=ECTS; Integrated Security=SSPI\" />",
                30, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // The parent node is matched by the defaultProvider attribute, so the XPaths of the
            // following steps depend on this exact value.
            createModification(webApp, ownerName,
                "membership[@defaultProvider=\"ADAMUser\"]",
                "/configuration/system.web",
                "<membership defaultProvider=\"ADAMUser\" />",
                40, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // Sequence numbers set the order of application; parents get lower numbers than the
            // children placed under them.
            createModification(webApp, ownerName,
                "providers",
                "/configuration/system.web/membership[@defaultProvider=\"ADAMUser\"]",
                "<providers />",
                50, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // Clear the inherited providers so only the LDAP provider is used
            createModification(webApp, ownerName,
                "add[@name=\"ADAMUser\"]",
                "/configuration/system.web/membership[@defaultProvider=\"ADAMUser\"]/providers",
                "<clear /><add name=\"ADAMUser\" type=\"System.Web.Security.ActiveDirectoryMembershipProvider, System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\" connectionStringName=\"ADAMConnectionString\" attributeMapUsername=\"userPrincipalName\" requiresQuestionAndAnswer=\"true\" enablePasswordReset=\"true\" attributeMapPasswordQuestion=\"eatmuPasswordQuestion\" attributeMapPasswordAnswer=\"eatmuPasswordAnswer\" attributeMapFailedPasswordAnswerCount=\"eatmuFPAC\" attributeMapFailedPasswordAnswerTime=\"eatmuFPAT\" attributeMapFailedPasswordAnswerLockoutTime=\"eatmuFPALT\" />",
                60, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // The path expects an authentication element with a mode attribute to exist already;
            // this sequence creates none.
            createModification(webApp, ownerName,
                "forms[@loginUrl]",
                "/configuration/system.web/authentication[@mode]",
                "<forms loginUrl=\"/_layouts/ExternalCollaboration/login.aspx\" />",
                80, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            createModification(webApp, ownerName,
                "system.net",
                "/configuration",
                "<system.net />",
                90, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            createModification(webApp, ownerName,
                "mailSettings",
                "/configuration/system.net",
                "<mailSettings />",
                100, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            createModification(webApp, ownerName,
                "smtp",
                "/configuration/system.net/mailSettings",
                "<smtp from=\"" + mailFrom + "\" />",
                110, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // The parent path includes mailFrom, so the smtp node must have been written with the
            // same value by the step before.
            createModification(webApp, ownerName,
                "network",
                "/configuration/system.net/mailSettings/smtp[@from=\"" + mailFrom + "\"]",
                "<network host=\"" + smtpHost + "\" port=\"25\" defaultCredentials=\"true\" />",
                120, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // Together with the next three steps this allows all users on the password reset page
            // so it can be reached before signing in.
            createModification(webApp, ownerName,
                "location[@path=\"_layouts/ExternalCollaboration/PasswordReset.aspx\"]",
                "/configuration",
                "<location path=\"_layouts/ExternalCollaboration/PasswordReset.aspx\" />",
                130, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            createModification(webApp, ownerName,
                "system.web",
                "/configuration/location[@path=\"_layouts/ExternalCollaboration/PasswordReset.aspx\"]",
                "<system.web />",
                140, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            createModification(webApp, ownerName,
                "authorization",
                "/configuration/location[@path=\"_layouts/ExternalCollaboration/PasswordReset.aspx\"]/system.web",
                "<authorization />",
                150, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            createModification(webApp,ownerName,
                "allow[@users]",
                "/configuration/location[@path=\"_layouts/ExternalCollaboration/PasswordReset.aspx\"]/system.web/authorization",
                "<allow users=\"*\" />",
                160, SPWebConfigModification.SPWebConfigModificationType.EnsureChildNode);

            // Update persists the modification collection on the web application; it is stored
            // before the changes are applied, since applying reads the stored modifications.
            webApp.Update();
            // Apply the modifications
            webApp.Farm.Services.GetValue<SPWebService>().ApplyWebConfigModifications();
        }

        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            SPWebApplication webApp = (SPWebApplication)properties.Feature.Parent;

            // Loop through the modifications, and remove any that we have added.
            for (int i = webApp.WebConfigModifications.Count - 1; i >= 0; i--)
            {
                // Iterating from the end keeps indexes valid while items are removed; only entries
                // owned by this feature are removed.
                if (webApp.WebConfigModifications[i].Owner == ownerName)
                    webApp.WebConfigModifications.Remove(webApp.WebConfigModifications[i]);
            }
            // The removals are stored first; without storing and applying them, removed entries
            // would stay in the configuration files.
            webApp.Update();
            webApp.WebService.ApplyWebConfigModifications();
        }

        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }


        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }

        /// <summary>
        /// Just a handy function to collect all the parameters to the SPWebConfigModification
        /// </summary>
        /// <param name="webApp"> SPWebApplication web app</param>
        /// <param name="ownerName">Name of the group to do the modification</param>
        /// <param name="Name">Name of the instance</param>
        /// <param name="XPath">Path to the parent node</param>
        /// <param name="Value">XML as string to be added below the parent node</param>
        /// <param name="Order">Sequence of the modification</param>
        /// <param name="modType">Type of modification</param>
        private void createModification(SPWebApplication webApp, String ownerName,
            String Name, String XPath, String Value, UInt32 Order, SPWebConfigModification.SPWebConfigModificationType modType)
        {
            // create a new web config modification
            SPWebConfigModification modification = new SPWebConfigModification();

            //Set the configuration name and path
            modification.Name = Name;
            // Name is evaluated as an XPath under Path to detect an existing node, so
            // EnsureChildNode adds Value only if Name matches nothing.
            modification.Path = XPath;
            // The owner tag is what FeatureDeactivating uses to find and remove these entries.
            modification.Owner = ownerName;
            modification.Sequence = Order;

            // Set the type of modification to add the node to the object cache
            modification.Type = modType;

            // Set the custom proxy details 
            modification.Value = Value;

            // Add the modification to the web.config
            webApp.WebConfigModifications.Add(modification);
        }
    }
}
