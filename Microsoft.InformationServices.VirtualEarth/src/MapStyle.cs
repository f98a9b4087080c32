namespace Microsoft.InformationServices.VirtualEarth
{
    /// <summary>
    /// The map's look: streets, aerial photographs, or both.
    /// </summary>
    public enum MapStyle
    {
        Road,
        Aerial,
        Hybrid
    }
}
