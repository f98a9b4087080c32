// The search web part's script: choosing a region, campus or building centers the connected map on
// it (VirtualEarth.js), and a region or campus refreshes the lists below it through the part's
// callbacks (RefreshCampusList, RefreshBuildingList). Item values are "Kind,ID,latitude,longitude,zoom".
function Search_List(name) {
    var lists = document.getElementsByTagName("select");
    for (var i = 0; i < lists.length; i++) {
        if (lists[i].id == name || lists[i].id.slice(-name.length - 1) == "_" + name) {
            return lists[i];
        }
    }
    return null;
}

function Search_Selected(name) {
    var list = Search_List(name);
    return list && list.value ? list.value.split(",") : null;
}

function Search_ShowOnMap(mapID, selected) {
    if (selected && mapID && window.SetMapCenterAndZoom) {
        SetMapCenterAndZoom(mapID, parseFloat(selected[2]), parseFloat(selected[3]), parseInt(selected[4], 10));
    }
}

function OnRegionListChanged(mapID) {
    var region = Search_Selected("lstRegions");
    Search_ShowOnMap(mapID, region);
    var regionID = region ? region[1] : "";
    RefreshCampusList("Campus," + regionID);
    RefreshBuildingList("Building," + regionID + ",");
}

function OnCampusListChanged(mapID) {
    var region = Search_Selected("lstRegions"), campus = Search_Selected("lstCampuses");
    Search_ShowOnMap(mapID, campus);
    RefreshBuildingList("Building," + (region ? region[1] : "") + "," + (campus ? campus[1] : ""));
}

function OnBuildingListChanged(mapID) {
    Search_ShowOnMap(mapID, Search_Selected("lstBuildings"));
}

// The answer is the list's new options; the list, disabled while the callback was pending, is
// enabled again.
function Search_ReceiveListData(result, listID) {
    var list = document.getElementById(listID);
    if (list && result) {
        list.innerHTML = result;
    }
    if (list) {
        list.disabled = false;
    }
}

function Search_ReceiveCampusData(result, context) {
    Search_ReceiveListData(result, context);
}

function Search_ReceiveBuildingData(result, context) {
    Search_ReceiveListData(result, context);
}
