// The administration console's script. The console runs in a frame of the page that holds the map,
// whose script (VirtualEarth.js) keeps the map's state in its VEMaps.
function GetAdminMap(mapID) {
    var maps = parent.VEMaps || {};
    if (maps[mapID]) {
        return maps[mapID];
    }
    for (var id in maps) {
        return maps[id];
    }
    return null;
}

// Puts the map's zoom level into the given list.
function GetZoomFromMap(mapID, listID) {
    var map = GetAdminMap(mapID);
    var list = document.getElementById(listID);
    if (map && list) {
        list.value = String(map.zoom);
    }
    return false;
}

// Puts the center of the page's map into the latitude and longitude boxes of the console's frame.
function GetLatLonFromMap(frameID) {
    var map = GetAdminMap(null);
    var frame = parent.frames[frameID] || window;
    if (map) {
        frame.document.getElementById("txtLatitude").value = map.latitude;
        frame.document.getElementById("txtLongitude").value = map.longitude;
    }
    return false;
}

// Shows a saved pin on the map.
function SetMapSearchView(mapID, latitude, longitude, zoom) {
    if (parent.SetMapCenterAndZoom) {
        parent.SetMapCenterAndZoom(mapID, latitude, longitude, zoom);
    }
}
