using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
using System.Collections;
using System.Configuration;
using Microsoft.SharePoint;

namespace BRILARIA.Core
{
    public static class Email
    {
        /// <summary>
        /// Sends an email using the given xslt filename.  The subject of the mail is taken from the title
        /// element of the transformed body.
        /// </summary>
        /// <param name="emailTo">The addressee of the email.</param>
        /// <param name="xsltTemplateFile">The XSLT file path to the transform of the email body.</param>
        public static void SendEmail(SPWeb web, 
                                     string emailTo,
                                     string xsltTemplateFile)
        {
            SendEmail(web, emailTo, xsltTemplateFile, null);
        }


        /// <summary>
        /// Sends an email using the given xslt filename.  The subject of the mail is taken from the title
        /// element of the transformed body.
        /// </summary>
        /// <param name="emailTo">The addressee of the email.</param>
        /// <param name="xsltTemplateFile">The XSLT file path to the transform of the email body.</param>
        /// <param name="xslValues">Values to pass into the xslt conversion.</param>
        public static void SendEmail(SPWeb web, 
                                     string emailTo, 
                                     string xsltTemplateFile, 
                                     IDictionary xslValues)
        {
            XslCompiledTransform xslTransform = new XslCompiledTransform();
            XmlDocument xmLParentDoc;
            XPathNavigator xPathNav;
            XsltArgumentList xslArgList;
            StringBuilder htmlString;
            StringWriter swWriter;
            XmlTextWriter xmltWriter;
            XmlNode xmlNode;
            XmlDocument xmldoc;
            string subject = string.Empty;

            //Load XSL File
            xslTransform.Load(xsltTemplateFile);

            //Create a Parent Document
            xmLParentDoc = new XmlDocument();
            // The transform runs against an empty root element, so all content must come from the
            // template and its extension objects.
            xmLParentDoc.AppendChild(xmLParentDoc.CreateElement("DocumentRoot"));
            xPathNav = xmLParentDoc.CreateNavigator();

            xslArgList = new XsltArgumentList();

            if (xslValues != null)
            {
                foreach (DictionaryEntry entry in xslValues)
                {
                    // Each value is registered as an extension object under its key's text, so the
                    // key acts as a namespace URI in the template; a duplicate key makes the add
                    // throw.
                    xslArgList.AddExtensionObject(entry.Key.ToString(), entry.Value);
                }
            }

            htmlString = new StringBuilder();
            swWriter = new StringWriter(htmlString);
            xmltWriter = new XmlTextWriter(swWriter);
            xslTransform.Transform(xPathNav, xslArgList, xmltWriter);

            xmldoc = new XmlDocument();
            // The rendered output must be well-formed XML, or this load throws before any mail is
            // sent.
            xmldoc.LoadXml(htmlString.ToString());
            xmlNode = xmldoc.SelectSingleNode("//title");

            // Throws a null reference if the rendered body has no title element.
            subject = xmlNode.InnerText;

            string emailFrom;
            //use the configured emailFrom
            emailFrom = ConfigurationManager.AppSettings["BRILARIAMembershipEmailFrom"];

            // Checked only after the transform, so a missing sender setting still costs a full
            // render.
            if (string.IsNullOrEmpty(emailFrom))
            {
                throw new Exception("Could not find BRILARIAMembershipEmailFrom configuration setting.");
            }

            // The whole rendered document, title included, becomes the HTML body.
            using (MailMessage message = new MailMessage(
                emailFrom, emailTo, subject, htmlString.ToString()))
            {
                message.IsBodyHtml = true;

                // Host, port and credentials come from the application's mail settings configuration.
                using (SmtpClient smtpClient = new SmtpClient())
                    smtpClient.Send(message);
            }
        }
    }
}
