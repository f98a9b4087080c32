// The map web part's script. The map is the Virtual Earth control, a remote renderer: this script
// keeps each map's state (style, center, zoom, chosen pin types), keeps it in the map cookie, asks
// the part for the pins of the shown area through its callback (CallServer_<map id>), and lists
// the pins it receives in the map's element. No map is drawn.
var VEMaps = {};
var VECookie = "{97BE22FC-BC57-4ee3-9503-12B32071F0D6}";
var VEStyles = { r: "Road", a: "Aerial", h: "Hybrid" };

function GetMap(id) {
    if (!VEMaps[id]) {
        // -1 asks for the background landmarks.
        VEMaps[id] = { style: "r", latitude: 0, longitude: 0, zoom: 1, types: [-1], pins: [] };
        RefreshMap(id);
    }
    return VEMaps[id];
}

function SetMapStyle(id, style) {
    if (VEStyles[style]) {
        GetMap(id).style = style;
        RefreshMap(id);
    }
}

function SetMapZoomLevel(id, zoom) {
    if (zoom != null) {
        GetMap(id).zoom = zoom;
        RefreshMap(id);
    }
}

function SetMapLatLon(id, latitude, longitude) {
    var map = GetMap(id);
    if (latitude != null && longitude != null) {
        map.latitude = latitude;
        map.longitude = longitude;
        RefreshMap(id);
    }
}

function SetMapCenterAndZoom(id, latitude, longitude, zoom) {
    SetMapLatLon(id, latitude, longitude);
    SetMapZoomLevel(id, zoom);
}

// Once the current script has run: keeps the state in the cookie, shows it and asks for the pins.
function RefreshMap(id) {
    var map = VEMaps[id];
    if (map.pending) {
        return;
    }
    map.pending = true;
    window.setTimeout(function () {
        map.pending = false;
        document.cookie = VECookie + "=" + [map.latitude, map.longitude, map.zoom, map.style].join(",") + "; path=/";
        ShowMap(id);
        var callServer = window["CallServer_" + id];
        if (callServer) {
            var bounds = GetMapBounds(id);
            callServer([bounds.maxLatitude, bounds.minLongitude, bounds.minLatitude, bounds.maxLongitude, map.zoom].concat(map.types).join(","), id);
        }
    }, 0);
}

// The area that the map's element shows at its zoom level, 256 pixels covering the world at zoom 0.
function GetMapBounds(id) {
    var map = VEMaps[id];
    var element = document.getElementById(id + "_myMap");
    var width = (element && element.offsetWidth) || 400, height = (element && element.offsetHeight) || 370;
    var degreesPerPixel = 360 / (256 * Math.pow(2, map.zoom));
    var halfWidth = width / 2 * degreesPerPixel;
    var halfHeight = height / 2 * degreesPerPixel * Math.cos(map.latitude * Math.PI / 180);
    return {
        maxLatitude: Math.min(90, map.latitude + halfHeight), minLatitude: Math.max(-90, map.latitude - halfHeight),
        minLongitude: Math.max(-180, map.longitude - halfWidth), maxLongitude: Math.min(180, map.longitude + halfWidth)
    };
}

function ShowMap(id) {
    var map = VEMaps[id];
    var element = document.getElementById(id + "_myMap");
    if (!element) {
        return;
    }
    element.innerHTML = "";
    var state = document.createElement("div");
    state.className = "MapState";
    state.appendChild(document.createTextNode(VEStyles[map.style] + " map at " + map.latitude + ", " + map.longitude + ", zoom " + map.zoom));
    element.appendChild(state);
    var list = document.createElement("ul");
    list.className = "MapPins";
    for (var i = 0; i < map.pins.length; i++) {
        var pin = map.pins[i];
        var item = document.createElement("li");
        item.id = id + "_pin" + pin.id;
        if (pin.icon) {
            var icon = document.createElement("img");
            icon.src = pin.icon;
            icon.alt = pin.altText;
            item.appendChild(icon);
        }
        item.appendChild(document.createTextNode(pin.label + " (" + pin.latitude + ", " + pin.longitude + ")"));
        var popup = document.createElement("div");
        popup.innerHTML = pin.popup;
        item.appendChild(popup);
        list.appendChild(item);
    }
    element.appendChild(list);
}

// The part's answer declares pinids, lats, lons, icons, pinlabels, imagesAltText, pinpopups,
// PinTypeIDs and SelectedTypeIDs; 'empty' in them means no pins.
function ReceiveServerData(result, context) {
    var map = VEMaps[context];
    var imagesAltText = [];
    eval(result);
    if (typeof pinids == "undefined") {
        return;
    }
    map.pins = [];
    for (var i = 0; i < pinids.length; i++) {
        if (pinids[i] != "empty") {
            map.pins.push({ id: pinids[i], latitude: lats[i], longitude: lons[i], icon: icons[i], label: pinlabels[i],
                altText: imagesAltText[i] || "", popup: pinpopups[i], type: PinTypeIDs[i] });
        }
    }
    // Types that no longer show at this zoom level are dropped, the background landmarks kept.
    map.types = (map.types.indexOf(-1) >= 0 ? [-1] : []).concat(SelectedTypeIDs);
    ShowMap(context);
}

function callError(message, context) {
    var element = document.getElementById(context + "_myMap");
    if (element) {
        var error = document.createElement("div");
        error.className = "MapError";
        error.appendChild(document.createTextNode(message));
        element.appendChild(error);
    }
}

// Points the part's e-mail link at a message holding this page's address with the map's view.
function BuildMailLink(id) {
    var map = GetMap(id);
    var url = window.location.href.split("?")[0] + "?S=" + map.style + "&L1=" + map.latitude + "&L2=" + map.longitude + "&Z=" + map.zoom;
    var link = document.getElementById(id + "_MailLink");
    if (link) {
        link.href = "mailto:?subject=" + encodeURIComponent(document.title) + "&body=" + encodeURIComponent(url);
    }
}

function PrintMap(id) {
    window.print();
}
