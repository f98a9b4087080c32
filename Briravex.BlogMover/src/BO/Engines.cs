/*
 * Finds the blog engine plug-ins available to the mover by loading every DLL in an Engines folder
 * and picking out each exported type that derives from BlogMoverEngine. Each match is instantiated
 * once only to read its display name, and the type and name are paired in an EngineType for the
 * selector drop-down.
 */
using System;
using System.Collections.Generic;
using Briravex.BlogMover.Common;
using System.Reflection;
using System.IO;

namespace Briravex.BlogMover.BO
{
    class Engines: List<BlogMoverEngine>
    {
        /// <summary>
        /// Loads all the available engines into a List.
        /// </summary>
        /// <returns></returns>
        internal static List<EngineType> LoadEnginesTypes()
        {
            List<EngineType> availableEngines = new List<EngineType>();

            // The folder is resolved against the current working directory, not the executable's
            // location.
            string[] dlls = Directory.GetFiles("Engines", "*.dll");
            foreach (string dll in dlls)
            {
                // GetFiles returns paths that keep the "Engines" prefix, so combining them with
                // the current directory gives the absolute path that LoadFile requires.
                Assembly pAssembly = Assembly.LoadFile(Path.Combine(Environment.CurrentDirectory, dll));
                Type[] types = pAssembly.GetExportedTypes();

                foreach (Type t in types)
                {
                    // IsSubclassOf excludes BlogMoverEngine itself, so only derived engine types
                    // are offered.
                    if (t.IsSubclassOf(typeof(BlogMoverEngine)))
                    {
                        // The instance exists only to read EngineName and is then discarded; the
                        // wizard later creates its own instance from the stored Type.
                        BlogMoverEngine engineInstance = (pAssembly.CreateInstance(t.ToString()) as BlogMoverEngine);
                        if (engineInstance != null)
                        {
                            availableEngines.Add(new EngineType(t, engineInstance.EngineName));
                        }
                    }
                }
            }

            return availableEngines;
        }
    }
}
