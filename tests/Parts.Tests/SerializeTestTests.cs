/*
 * Drives the Form1 window's deserialize button against XML action files and checks the text of the
 * message box it raises. Write builds the file from two Action fragments. Deserialize uses
 * reflection to set the form's private text box, starts a polling timer and invokes the private
 * click handler. The timer reads and closes the handler's modal message box, which lets the call
 * return. The tests differ only in the file contents or path they pass.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SerializeTest;
using Xunit;

namespace Parts.Tests
{
    public class SerializeTestTests
    {
        /// <summary>
        /// Private instance members are reached by reflection, since the tests set the form's field
        /// and call its handler directly.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Builds one action that adds the named class to zone Left at index 0 with a single
        /// property. className also fills typeName, key becomes the property's Key, and the
        /// property's value is fixed.
        /// </summary>
        private static string Action(string className, string key)
        {
            return "<WebPartAction><Action>Add</Action><assemblyName>BRILARIA.WebControls.Rating</assemblyName>"
                + "<className>BRILARIA.WebControls.Rating." + className + "</className>"
                + "<Properties><Property Key=\"" + key + "\" Value=\"Rate this site\" /></Properties>"
                + "<zoneID>Left</zoneID><zoneIndex>0</zoneIndex><typeName>" + className + "</typeName></WebPartAction>";
        }

        /// <summary>
        /// A file of two actions; the second is always a TopRatedSites with a Title.
        /// </summary>
        private static string Write(string className, string key)
        {
            string path = Path.Combine(Programs.NewFolder(), "actions.xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><WebPartActions>"
                + Action(className, key) + Action("TopRatedSites", "Title") + "</WebPartActions>");
            return path;
        }

        /// <summary>
        /// Puts the path in the form's box, presses Deserialize and returns the message box's text.
        /// A timer on the modal loop reads it (Mono's MessageBoxForm keeps it in msgbox_text) and closes it.
        /// </summary>
        private static string Deserialize(string path)
        {
            string message = null;
            using (Form1 form = new Form1())
            using (Timer timer = new Timer())
            {
                ((TextBox)typeof(Form1).GetField("XmlFileTxt", Private).GetValue(form)).Text = path;
                // The tick runs on the UI message loop, so it fires inside the message box's modal
                // loop every 100 ms.
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // The message box is found by its type name string, not by a type
                        // reference.
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            message = (string)open.GetType().GetField("msgbox_text", Private).GetValue(open);
                            // Closing the box ends its modal loop, so the click handler and then
                            // Invoke return.
                            open.Close();
                            break;
                        }
                    }
                };
                // The timer must start before the handler, because the handler blocks in the modal
                // box until a tick closes it.
                timer.Start();
                // The form is passed as sender, as a real click would pass it.
                typeof(Form1).GetMethod("DeBtn_Click", Private).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            return message;
        }

        [Fact]
        public void DeserializesEachActionOfTheFile()
        {
            Assert.Equal("All items have been deserialized", Deserialize(Write("SiteRater", "Title")));
        }

        /// <summary>
        /// One case names an unknown class and the other an unknown property on a known class.
        /// Either way the message starts with the error prefix.
        /// </summary>
        [Theory]
        [InlineData("NoSuchPart", "Title")]
        [InlineData("SiteRater", "NoSuchProperty")]
        public void AnActionItCannotCarryOutEndsInItsErrorMessage(string className, string key)
        {
            Assert.StartsWith("An error occurred: ", Deserialize(Write(className, key)));
        }

        [Fact]
        public void AWrongPathEndsInItsErrorMessage()
        {
            // Write is not called, so no file exists at this path.
            Assert.StartsWith("An error occurred: Could not find file", Deserialize(Path.Combine(Programs.NewFolder(), "actions.xml")));
        }
    }
}
