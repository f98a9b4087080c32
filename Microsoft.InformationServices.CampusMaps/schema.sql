-- The campus maps database (SQL Server): push pins, their types and zoom levels, and the regions,
-- campuses and buildings of the search web part, with the stored procedures that
-- CampusMapsPushPinDataSource and SearchWebPart call. Its server and name are the ServerName and
-- DatabaseName settings of the site's CampusMapsData list (item MapsDataSource). The pages connect
-- with integrated security, as the application pool's account.

CREATE TABLE ZoomLevel (
    Level int NOT NULL PRIMARY KEY,
    ZoomName nvarchar(50) NULL
)
GO

CREATE TABLE PushPinType (
    PushPinTypeID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    Description nvarchar(max) NULL,
    ImageUrl nvarchar(255) NULL,
    ImageAltText nvarchar(255) NULL,
    -- Types that may not be hidden are always shown: their pins are the background landmarks.
    AllowHidden bit NOT NULL DEFAULT 1,
    ShownByDefault bit NOT NULL DEFAULT 0,
    MinVisibleZoomLevel int NULL REFERENCES ZoomLevel (Level),
    MaxVisibleZoomLevel int NULL REFERENCES ZoomLevel (Level),
    Permanent bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE PushPin (
    PushPinID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    TypeID int NOT NULL REFERENCES PushPinType (PushPinTypeID),
    Latitude decimal(9,6) NOT NULL,
    Longitude decimal(9,6) NOT NULL,
    ZoomLevel int NULL REFERENCES ZoomLevel (Level),
    Label nvarchar(100) NULL,
    Description nvarchar(max) NULL,
    UserDescription nvarchar(max) NULL,
    Visible bit NOT NULL DEFAULT 1,
    Permanent bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE Region (
    RegionID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    Latitude decimal(9,6) NOT NULL,
    Longitude decimal(9,6) NOT NULL,
    ZoomLevel int NOT NULL REFERENCES ZoomLevel (Level)
)
GO

CREATE TABLE Campus (
    CampusID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RegionID int NOT NULL REFERENCES Region (RegionID),
    Name nvarchar(100) NOT NULL,
    Latitude decimal(9,6) NOT NULL,
    Longitude decimal(9,6) NOT NULL,
    ZoomLevel int NOT NULL REFERENCES ZoomLevel (Level)
)
GO

CREATE TABLE Building (
    BuildingID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CampusID int NOT NULL REFERENCES Campus (CampusID),
    Name nvarchar(100) NOT NULL,
    Latitude decimal(9,6) NOT NULL,
    Longitude decimal(9,6) NOT NULL,
    ZoomLevel int NOT NULL REFERENCES ZoomLevel (Level)
)
GO

-- The map control's zoom levels.
DECLARE @Level int
SET @Level = 1
WHILE @Level <= 19
BEGIN
    INSERT INTO ZoomLevel (Level) VALUES (@Level)
    SET @Level = @Level + 1
END
GO

-- A pin with its type's image.
CREATE VIEW PushPinView AS
    SELECT p.PushPinID, p.Name, p.TypeID, p.Latitude, p.Longitude, t.ImageUrl, t.ImageAltText, p.Label,
        p.Description, p.UserDescription, p.ZoomLevel, p.Visible, p.Permanent
    FROM PushPin p JOIN PushPinType t ON t.PushPinTypeID = p.TypeID
GO

CREATE VIEW PushPinTypeView AS
    SELECT PushPinTypeID, Name, Description, ImageUrl, ImageAltText,
        CAST(CASE WHEN AllowHidden = 1 THEN 0 ELSE 1 END AS bit) AS AlwaysShown,
        MinVisibleZoomLevel, MaxVisibleZoomLevel, ShownByDefault, Permanent
    FROM PushPinType
GO

CREATE PROCEDURE spGetPushPinByID @PushPinID int AS
    SELECT * FROM PushPinView WHERE PushPinID = @PushPinID
GO

CREATE PROCEDURE spGetAllPushPins AS
    SELECT * FROM PushPinView ORDER BY Name
GO

CREATE PROCEDURE spGetAllPushPinsOfType @TypeId int AS
    SELECT * FROM PushPinView WHERE TypeID = @TypeId ORDER BY Name
GO

-- The visible pins of the types that are always shown, inside the bounds.
CREATE PROCEDURE spGetBackgroundPushPins @HiLat decimal(9,6), @HiLon decimal(9,6), @LowLat decimal(9,6), @LowLon decimal(9,6) AS
    SELECT p.* FROM PushPinView p JOIN PushPinType t ON t.PushPinTypeID = p.TypeID
    WHERE t.AllowHidden = 0 AND p.Visible = 1
        AND p.Latitude BETWEEN @LowLat AND @HiLat AND p.Longitude BETWEEN @LowLon AND @HiLon
GO

CREATE PROCEDURE spGetPushPinsOfType @HiLat decimal(9,6), @HiLon decimal(9,6), @LowLat decimal(9,6), @LowLon decimal(9,6), @TypeId int AS
    SELECT * FROM PushPinView
    WHERE TypeID = @TypeId AND Visible = 1
        AND Latitude BETWEEN @LowLat AND @HiLat AND Longitude BETWEEN @LowLon AND @HiLon
GO

CREATE PROCEDURE spGetPushPinTypeByID @PushPinTypeID int AS
    SELECT * FROM PushPinTypeView WHERE PushPinTypeID = @PushPinTypeID
GO

CREATE PROCEDURE spGetAllPushPinTypes AS
    SELECT * FROM PushPinTypeView ORDER BY Name
GO

CREATE PROCEDURE spGetPushPinTypes @alwaysShown bit AS
    SELECT * FROM PushPinTypeView WHERE AlwaysShown = @alwaysShown ORDER BY Name
GO

-- The first column: the ids of the types whose pins show at the zoom level.
CREATE PROCEDURE spGetPushPinTypeIDsForZoom @ZoomLevel int AS
    SELECT PushPinTypeID FROM PushPinType
    WHERE (MinVisibleZoomLevel IS NULL OR MinVisibleZoomLevel <= @ZoomLevel)
        AND (MaxVisibleZoomLevel IS NULL OR MaxVisibleZoomLevel >= @ZoomLevel)
GO

CREATE PROCEDURE spGetBackgroundPushPinTypeIDs AS
    SELECT PushPinTypeID FROM PushPinType WHERE AllowHidden = 0
GO

CREATE PROCEDURE spGetZoomLevels AS
    SELECT Level, ZoomName FROM ZoomLevel ORDER BY Level
GO

CREATE PROCEDURE spAddPushPin @Name nvarchar(100), @Latitude decimal(9,6), @Longitude decimal(9,6), @ZoomLevel int = NULL,
    @Label nvarchar(100) = NULL, @TypeID int, @Visible bit, @UserDescription nvarchar(max) = NULL, @PushPinID int OUTPUT AS
    INSERT INTO PushPin (Name, Latitude, Longitude, ZoomLevel, Label, TypeID, Visible, UserDescription)
    VALUES (@Name, @Latitude, @Longitude, @ZoomLevel, @Label, @TypeID, @Visible, @UserDescription)
    SET @PushPinID = SCOPE_IDENTITY()
GO

CREATE PROCEDURE spUpdatePushPin @PushPinID int, @Name nvarchar(100), @Latitude decimal(9,6), @Longitude decimal(9,6), @ZoomLevel int = NULL,
    @Label nvarchar(100) = NULL, @TypeID int, @Visible bit, @UserDescription nvarchar(max) = NULL AS
    UPDATE PushPin SET Name = @Name, Latitude = @Latitude, Longitude = @Longitude, ZoomLevel = @ZoomLevel, Label = @Label,
        TypeID = @TypeID, Visible = @Visible, UserDescription = @UserDescription
    WHERE PushPinID = @PushPinID
GO

CREATE PROCEDURE spDeletePushPin @PushPinID int AS
    DELETE FROM PushPin WHERE PushPinID = @PushPinID
GO

CREATE PROCEDURE spAddPushPinType @Name nvarchar(100), @Icon nvarchar(255) = NULL, @ImageAltText nvarchar(255) = NULL, @AllowHidden bit,
    @ShownByDefault bit, @MinVisibleZoomLevel int = NULL, @MaxVisibleZoomLevel int = NULL, @PushPinTypeID int OUTPUT AS
    INSERT INTO PushPinType (Name, ImageUrl, ImageAltText, AllowHidden, ShownByDefault, MinVisibleZoomLevel, MaxVisibleZoomLevel)
    VALUES (@Name, @Icon, @ImageAltText, @AllowHidden, @ShownByDefault, @MinVisibleZoomLevel, @MaxVisibleZoomLevel)
    SET @PushPinTypeID = SCOPE_IDENTITY()
GO

CREATE PROCEDURE spUpdatePushPinType @PushPinTypeID int, @Name nvarchar(100), @Icon nvarchar(255) = NULL, @ImageAltText nvarchar(255) = NULL,
    @AllowHidden bit, @ShownByDefault bit, @MinVisibleZoomLevel int = NULL, @MaxVisibleZoomLevel int = NULL AS
    UPDATE PushPinType SET Name = @Name, ImageUrl = @Icon, ImageAltText = @ImageAltText, AllowHidden = @AllowHidden,
        ShownByDefault = @ShownByDefault, MinVisibleZoomLevel = @MinVisibleZoomLevel, MaxVisibleZoomLevel = @MaxVisibleZoomLevel
    WHERE PushPinTypeID = @PushPinTypeID
GO

CREATE PROCEDURE spDeletePushPinType @PushPinTypeID int AS
    DELETE FROM PushPinType WHERE PushPinTypeID = @PushPinTypeID
GO

-- Whether no other pin has the name.
CREATE PROCEDURE spValidatePushPinNameUnique @PushPinID int, @PushPinName nvarchar(100), @IsNameUnique bit OUTPUT AS
    SET @IsNameUnique = CASE WHEN EXISTS (SELECT * FROM PushPin WHERE Name = @PushPinName AND PushPinID <> @PushPinID) THEN 0 ELSE 1 END
GO

CREATE PROCEDURE spValidatePushPinTypeNameUnique @PushPinTypeID int, @PushPinTypeName nvarchar(100), @IsNameUnique bit OUTPUT AS
    SET @IsNameUnique = CASE WHEN EXISTS (SELECT * FROM PushPinType WHERE Name = @PushPinTypeName AND PushPinTypeID <> @PushPinTypeID) THEN 0 ELSE 1 END
GO

CREATE PROCEDURE spPushPinTypeInUse @PushPinTypeID int, @InUse bit OUTPUT AS
    SET @InUse = CASE WHEN EXISTS (SELECT * FROM PushPin WHERE TypeID = @PushPinTypeID) THEN 1 ELSE 0 END
GO

CREATE PROCEDURE spSearchGetRegions AS
    SELECT RegionID, Name, Latitude, Longitude, ZoomLevel FROM Region ORDER BY Name
GO

-- The campuses of the region; no region, all of them.
CREATE PROCEDURE spSearchGetCampuses @RegionID int = NULL AS
    SELECT CampusID, Name, Latitude, Longitude, ZoomLevel FROM Campus
    WHERE @RegionID IS NULL OR RegionID = @RegionID
    ORDER BY Name
GO

-- The buildings of the campus, else of the region's campuses; neither, all of them.
CREATE PROCEDURE spSearchGetBuildings @RegionID int = NULL, @CampusID int = NULL AS
    SELECT b.BuildingID, b.Name, b.Latitude, b.Longitude, b.ZoomLevel FROM Building b JOIN Campus c ON c.CampusID = b.CampusID
    WHERE (@CampusID IS NULL OR b.CampusID = @CampusID) AND (@RegionID IS NULL OR c.RegionID = @RegionID)
    ORDER BY b.Name
GO
