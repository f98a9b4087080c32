/*
 * Merges configuration entries from two XML files in the working directory into a web.config named
 * on the command line. Main parses the args against the four required options and checks that all
 * are present and that the config file exists. It then calls UpdateConfig with the path, and any
 * exception is printed to the console rather than propagated. UpdateConfig adds only the entries
 * the web.config lacks and writes the result back over the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace BRILARIA.Install
{
    internal class Program
    {
        private static Arguments _arguments;
        /// <summary>
        /// Filled once by the static constructor, and its count is the number of options Main
        /// requires.
        /// </summary>
        private static List<string> _possibleParameters;

        private const string OWNER_LOGIN = "-ownerlogin";
        private const string OWNER_EMAIL = "-owneremail";
        private const string WEB_CONFIG_PATH = "-webconfigpath";
        private const string URL = "-url";

        static Program()
        {
            _possibleParameters = new List<string>(new string[]
            {
                Program.OWNER_EMAIL,
                Program.OWNER_LOGIN,
                Program.URL,
                Program.WEB_CONFIG_PATH
            });
        }

        private static void Main(string[] args)
        {
            try
            {
                _arguments = new Arguments(args, _possibleParameters);


                // Each of the four names must appear followed by a value, or the map comes up
                // short. A missing name, or one given as the final token, fails here. Only the
                // config path is used after this check.
                if (_arguments.Parameters.Count != _possibleParameters.Count)
                {
                    throw new Exception("Invalid parameter(s). You must provide values for all parameters.");
                }

                // Split lowercased this path value before it reaches here.
                if (!File.Exists(_arguments.Parameters[Program.WEB_CONFIG_PATH]))
                {
                    throw new FileNotFoundException("Your web.config file was not found. Please check the path and try again.");
                }

                Console.WriteLine("Updating configuration...");
                UpdateConfig(_arguments.Parameters[Program.WEB_CONFIG_PATH]);
            }
            catch (Exception ex)
            {
                Console.WriteLine("An errror occurred while trying to install BRILARIA.");
                Console.WriteLine(ex);
            }
        }

        private static void UpdateConfig(string webConfigPath)
        {
            XmlDocument webConfigXml = new XmlDocument();
            XmlDocument configSectionsXml = new XmlDocument();
            XmlDocument configSectionsDataXml = new XmlDocument();
            XmlNodeList configSectionChildNodes = null;
            XmlNodeList configSectionDataChildNodes = null;

            // With no resolver, external DTDs and entities referenced by the files are not
            // fetched.
            webConfigXml.XmlResolver = null;
            configSectionsXml.XmlResolver = null;
            configSectionsDataXml.XmlResolver = null;

            webConfigXml.Load(webConfigPath);
            // These relative names resolve against the current working directory, not the
            // web.config's folder.
            configSectionsXml.Load("configSections.xml");
            configSectionsDataXml.Load("configSectionsData.xml");

            if (configSectionsXml != null)
            {
                // Only section elements directly under a configSections element are copied.
                configSectionChildNodes = configSectionsXml.SelectNodes("//configSections/section");
            }
            else
            {
                throw new Exception("Failed to load config sections xml.");
            }

            if (configSectionsDataXml != null)
            {
                // Each child element of configSectionsData is a candidate top-level element for
                // the configuration.
                configSectionDataChildNodes = configSectionsDataXml.SelectNodes("//configSectionsData/*");
            }
            else
            {
                throw new Exception("Failed to load config sections data xml.");
            }

            if (webConfigXml != null)
            {
                XmlNode configSections = webConfigXml.SelectSingleNode("//configuration/configSections");
                XmlNode configuration = webConfigXml.SelectSingleNode("//configuration");

                if (configSections != null)
                {
                    foreach (XmlNode section in configSectionChildNodes)
                    {
                        // A section is skipped when web.config already has a same-named element
                        // with the same name attribute, so a rerun adds no duplicates. A section
                        // without a name attribute makes this line throw.
                        if (webConfigXml.SelectSingleNode(string.Format("//configuration/configSections/{0}[@name='{1}']", section.Name, section.Attributes["name"].Value)) == null)
                        {
                            // ImportNode deep-copies the node into this document, because
                            // appending a node owned by another document throws.
                            XmlNode importNode = webConfigXml.ImportNode(section, true);
                            configSections.AppendChild(importNode);
                        }
                    }
                }
                else
                {
                    throw new Exception("Unable to find configuration sections node in web.config.");
                }

                if (configuration != null)
                {
                    foreach (XmlNode data in configSectionDataChildNodes)
                    {
                        // Matching is by element name alone, so an existing element keeps its own
                        // content and the incoming one is dropped.
                        if (webConfigXml.SelectSingleNode(string.Format("//configuration/{0}", data.Name)) == null)
                        {
                            XmlNode importNode = webConfigXml.ImportNode(data, true);
                            configuration.AppendChild(importNode);
                        }
                    }
                }
                else
                {
                    throw new Exception("Unable to find configuration node in web.config.");
                }

                // Overwrites the original file. Nothing is saved if any earlier step throws.
                webConfigXml.Save(webConfigPath);
            }
            else
            {
                throw new Exception("Failed to load web.config.");
            }
        }
    }
}
