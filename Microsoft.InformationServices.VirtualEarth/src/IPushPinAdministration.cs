/*
 * Adds write methods to the read methods of IPushPinDataSource: pins and pin types can each be
 * added, updated and deleted, and each has two delete overloads, one taking the object and one
 * taking its integer id.
 */
namespace Microsoft.InformationServices.VirtualEarth
{
    /// <summary>
    /// A data source that the administration console also writes through.
    /// </summary>
    public interface IPushPinAdministration : IPushPinDataSource
    {
        PushPin AddPushPin(PushPin pushPin);

        PushPin UpdatePushPin(PushPin pushPin);

        void DeletePushPin(PushPin pushPin);

        void DeletePushPin(int pushPinID);

        PushPinType AddPushPinType(PushPinType pushPinType);

        PushPinType UpdatePushPinType(PushPinType pushPinType);

        void DeletePushPinType(PushPinType pushPinType);

        void DeletePushPinType(int pushPinTypeID);
    }
}
