/*
 * Duplicate-name error for push pin types; Message is formatted from PushPinType.Name, so a type
 * named Office gives "Push Pin Type name (Office) is not unique."
 */
using Microsoft.InformationServices.VirtualEarth;

namespace Microsoft.InformationServices.VirtualEarth.Exceptions
{
    public class PushPinTypeNotUniqueException : PushPinTypeException
    {
        public PushPinTypeNotUniqueException(PushPinType pushPinType) : base(pushPinType)
        {
        }

        public override string Message
        {
            get
            {
                return string.Format("Push Pin Type name ({0}) is not unique.", PushPinType.Name);
            }
        }
    }
}
