using System;

namespace Briravex.BlogMover.BO
{
    /// <summary>
    /// Pairs a plug-in class with the display name read from a throwaway instance, so the drop-down
    /// can list engines without keeping instances.
    /// </summary>
    class EngineType
    {
        /// <summary>
        /// The Type of the engine class.
        /// </summary>
        private Type engineType;
        private string engineName;

        /// <summary>
        /// Constructs a EngineType object
        /// </summary>
        /// <param name="engineClassType">Engine Class name</param>
        /// <param name="engineFriendlyName">User friendly name of the engine</param>
        internal EngineType(Type engineClassType, string engineFriendlyName)
        {
            this.engineType = engineClassType;
            this.engineName = engineFriendlyName;
        }

        /// <summary>
        /// Used later to create the real engine instance through its assembly.
        /// </summary>
        internal Type EngineClassType
        {
            get { return this.engineType; }
        }

        public override string ToString()
        {
            return engineName;
        }
    }
}
