/*
 * Reads an XML file whose root holds one serialized WebPartAction per child node, deserializes
 * each child, then uses reflection to load the named assembly, create the named web part class and
 * set each Key/Value pair as a string property. Any exception stops the loop and shows its
 * message.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Web.UI.WebControls.WebParts;
using System.Reflection;
using Microsoft.IW;

namespace SerializeTest
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void DeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                XmlSerializer s = null;
                WebPartAction wpAction = null;

                s = new XmlSerializer(typeof(WebPartAction));
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources referenced from the file are not fetched
                // while loading.
                doc.XmlResolver = null;
                doc.Load(XmlFileTxt.Text);

                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    // Each child's outer XML is read on its own, so it must have a WebPartAction
                    // root element.
                    wpAction = s.Deserialize(new StringReader(node.OuterXml)) as WebPartAction;
                WebPart wp = null;
                Assembly asm = Assembly.Load(wpAction.assemblyName);
                if (asm != null)
                {
                    wp = (WebPart)asm.CreateInstance(wpAction.className);

                    for (int i = 0; i < wpAction.Properties.Property.Length; i++)
                    {
                        // Values are passed as strings, so each named property must accept a
                        // string.
                        wp.GetType().GetProperty(wpAction.Properties.Property[i].Key).SetValue(
                            wp, wpAction.Properties.Property[i].Value, null);
                    }
                    
                    wpAction.wp = wp;
                }
                }

                doc = null;
                s = null;

                MessageBox.Show("All items have been deserialized");
            }
            catch (System.Exception caughtError)
            {
                System.Windows.Forms.MessageBox.Show("An error occurred: " + caughtError.Message);
            }
        }
    }
}
