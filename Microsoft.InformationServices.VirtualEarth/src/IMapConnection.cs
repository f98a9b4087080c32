namespace Microsoft.InformationServices.VirtualEarth
{
    /// <summary>
    /// What a map part provides to the parts connected to it: the client id of its map, which
    /// their scripts address.
    /// </summary>
    public interface IMapConnection
    {
        string MapID { get; }
    }
}
