using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.InformationServices.VirtualEarth
{
    /// <summary>
    /// Where a map reads its pins and pin types. The map part creates the class that its
    /// DataSourceAssembly and DataSourceClass properties name.
    /// </summary>
    public interface IPushPinDataSource
    {
        PushPin GetPushPinByID(int pushPinID);

        /// <summary>
        /// The pins of the given types; no types, every pin.
        /// </summary>
        List<PushPin> GetPushPins(params Int32[] types);

        List<PushPin> GetPushPins(RectangleF region, params int[] types);

        /// <summary>
        /// The pins of the given types inside the bounds; no types, the background pins.
        /// </summary>
        List<PushPin> GetPushPins(decimal HiLat, decimal HiLon, decimal LowLat, decimal LowLon, params Int32[] types);

        /// <summary>
        /// The pins of those of the given types (no types: the background types) that show at the
        /// zoom level.
        /// </summary>
        List<PushPin> GetPushPinsForZoomLevel(int zoomLevel, params Int32[] types);

        List<PushPin> GetPushPinsForZoomLevel(int zoomLevel, decimal HiLat, decimal HiLon, decimal LowLat, decimal LowLon, params Int32[] types);

        PushPinType GetPushPinTypeByID(int pushPinTypeID);

        List<PushPinType> GetAllPushPinTypes();

        List<PushPinType> GetPushPinTypes(bool alwaysShown);

        /// <summary>
        /// The ids of the types whose pins show at the zoom level.
        /// </summary>
        List<int> GetPushPinTypesForZoomLevel(Int32 zoomLevel);

        List<ZoomLevel> GetZoomLevels();
    }
}
