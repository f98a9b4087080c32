/*
 * Reads a provider configuration XML file and uses it to load an assembly from the application's
 * bin folder by reflection. Weather and clock service instances are then created from types in
 * that assembly.
 */
using System;
using System.Xml;
using System.Reflection;

namespace QUALARO.Obdetec.WorldCockAndWeather
{
    public class ServiceFactory
    {
        private string webAppPath;
        private XmlDocument xmlDocument;

        public ServiceFactory()
        {}

        /// <summary>
        /// Appends the bin folder with backslashes, so a webAppPath of C:\site becomes
        /// C:\site\bin\. The config file is parsed here, and both service properties depend on it.
        /// </summary>
        public ServiceFactory(string configFileName, string webAppPath)
        {
            this.webAppPath = webAppPath + "\\bin\\";
            xmlDocument = new XmlDocument();
            xmlDocument.Load(configFileName);
        }

        public IWeatherService WeatherService
        {
            get
            {
                // Each access reloads the assembly and creates a new instance through the type's
                // parameterless constructor. If the config node is missing, reading InnerText
                // throws.
                Assembly assembly = Assembly.LoadFile(webAppPath + GetAssemblyFile(), Assembly.GetExecutingAssembly().Evidence);
                Type type = assembly.GetType(GetTypeName());
                object instanceOfProvider = Activator.CreateInstance(type);
                return (IWeatherService)instanceOfProvider;
            }
        }

        public IClockService ClockService
        {
            get
            {
                Assembly assembly = Assembly.LoadFile(webAppPath + GetAssemblyFile(), Assembly.GetExecutingAssembly().Evidence);
                Type type = assembly.GetType("QUALARO.Obdetec.WorldCockAndWeather.MsnWeatherProvider.MsnClockService");
                object instanceOfProvider = Activator.CreateInstance(type);
                return (IClockService)instanceOfProvider;
            }
        }

        private string GetAssemblyFile()
        {
            return xmlDocument.SelectSingleNode(WeatherProviderXPath.AssemblyFile).InnerText;
        }

        private string GetTypeName()
        {
            return xmlDocument.SelectSingleNode(WeatherProviderXPath.TypeName).InnerText;
        }
    }
}
