/*
 * Exception that carries the PushPin it concerns, readable through PushPin; the one-argument
 * constructor leaves the message at the base Exception default.
 */
using System;

namespace Microsoft.InformationServices.VirtualEarth.Exceptions
{
    public class PushPinException  : Exception
    {
        private PushPin _pushPin;

        public PushPinException(PushPin pushPin)
        {
            _pushPin = pushPin;
        }

        public PushPinException(PushPin pushPin, string message) : base(message)
        {
            _pushPin = pushPin;
        }

        public PushPin PushPin
        {
            get
            {
                return _pushPin;
            }
        }
    }
}
