/*
 * Duplicate-name error whose Message is built from the pin's Name, so a pin named Home gives "Push
 * Pin name (Home) is not unique."
 */
namespace Microsoft.InformationServices.VirtualEarth.Exceptions
{
    public class PushPinNotUniqueException : PushPinException
    {
        public PushPinNotUniqueException(PushPin pushPin) : base(pushPin)
        {
        }

        public override string Message
        {
            get
            {
                return string.Format("Push Pin name ({0}) is not unique.", PushPin.Name); 
            }
        }
    }
}
