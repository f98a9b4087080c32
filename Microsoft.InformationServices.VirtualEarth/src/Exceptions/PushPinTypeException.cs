/*
 * Exception that carries the PushPinType it concerns, readable through PushPinType; only the
 * two-argument constructor sets a message, and the other keeps the base Exception default.
 */
using System;

namespace Microsoft.InformationServices.VirtualEarth.Exceptions
{
    public class PushPinTypeException : Exception
    {
        private PushPinType _pushPinType;

        public PushPinTypeException(PushPinType pushPinType)
        {
            _pushPinType = pushPinType;
        }

        public PushPinTypeException(PushPinType pushPinType, string message) : base(message)
        {
            _pushPinType = pushPinType;
        }

        public PushPinType PushPinType
        {
            get
            {
                return _pushPinType;
            }
        }
    }
}
