/*
 * Reads and writes map pushpins, pushpin types and zoom levels in a SQL Server database by calling
 * stored procedures, serving both a read interface and an administration interface. Each method
 * that touches the database follows the same pattern: revert to the process identity, read the
 * server and database names from site configuration, open its own connection, run one or more
 * procedures, and close the connection in a finally block. The CreateXFromReader helpers turn
 * result rows into objects, and CreatePushPins runs a prepared command and maps every row it
 * returns. The zoom-level queries narrow a list of type IDs in memory before they hand off to the
 * plain type queries. Writes first run a uniqueness or in-use check on the same open connection,
 * and add and update return the stored row by reading it back by ID.
 */
namespace Microsoft.InformationServices.CampusMaps
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using Microsoft.InformationServices.Configuration;
    using Microsoft.InformationServices.VirtualEarth;
    using Microsoft.InformationServices.VirtualEarth.Exceptions;
    using Microsoft.SharePoint.WebControls;

    /// <summary>
    /// Both interfaces are implemented explicitly, so callers reach these methods only through an
    /// IPushPinDataSource or IPushPinAdministration reference, and calls inside the class cast this
    /// to the interface for the same reason.
    /// </summary>
    public class CampusMapsPushPinDataSource : IPushPinAdministration, IPushPinDataSource
    {
        #region IPushPinDataSource Members

        #region GetPushPinByID
        /// <summary>
        /// Returns a pushpin only when the procedure yields exactly one row. Zero rows and two or
        /// more rows both end in the same general Exception with the "not found" message, so a
        /// caller cannot tell the two cases apart.
        /// </summary>
        PushPin IPushPinDataSource.GetPushPinByID(int pushPinID)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();
                // GetConnection returns an unopened connection that this method owns. The using
                // block disposes it after the finally block has closed it.
                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spGetPushPinByID";
                        command.Parameters.Add("@PushPinID", SqlDbType.Int);

                        command.Parameters["@PushPinID"].Value = pushPinID;

                        // CreatePushPins executes the command and disposes its reader before
                        // returning, so the pushpin list is complete by the time its Count is
                        // checked.
                        List<PushPin> pushPins = CreatePushPins(command);
                        if (pushPins.Count == 1)
                            return pushPins[0];

                        throw new Exception(String.Format("The PushPin with ID '{0}' was not found in the database",
                            pushPinID));
                    }
                    finally
                    {
                        // Open can throw before the connection opens, so the state check stops
                        // Close from running on a connection that never opened. The enclosing
                        // using still disposes the connection in either case.
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region GetPushPins
        /// <summary>
        /// An empty types array returns every pushpin. Otherwise the method runs one query for each
        /// type and concatenates the results in the order the types were given. For example, {3, 5}
        /// runs spGetAllPushPinsOfType twice and puts type 3's pins first. A repeated ID returns
        /// its pins twice. Reading types.Length means a null array throws here, unlike the
        /// zoom-level overloads, which accept null.
        /// </summary>
        List<PushPin> IPushPinDataSource.GetPushPins(params Int32[] types)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();
                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        
                        //Build the sql command
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        List<PushPin> pushPins = null;

                        if (types.Length == 0)
                        {
                            //if no types we just get all of the pushpins
                            command.CommandText = "spGetAllPushPins";
                            pushPins = CreatePushPins(command);
                        }
                        else
                        {
                            // The command object and its @TypeId parameter are reused on every
                            // pass of the loop. This works because CreatePushPins closes its
                            // reader before the next execution, and only one open reader is
                            // allowed on the connection at a time.
                            command.CommandText = "spGetAllPushPinsOfType";
                            command.Parameters.Add("@TypeId", SqlDbType.Int);

                            pushPins = new List<PushPin>();
                            foreach (int i in types)
                            {
                                // Only the parameter value changes between executions. The
                                // procedure name and parameter set stay the same for every type.
                                command.Parameters["@TypeId"].Value = i;
                                pushPins.AddRange(CreatePushPins(command));
                            }
                        }
                        return pushPins;
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region GetPushPinsForZoomLevel
        /// <summary>
        /// Builds the list of candidate types from the types that were passed in, or from the
        /// background type IDs when types is null or empty. It then keeps only the candidates that
        /// spGetPushPinTypeIDsForZoom allows at this level. Example: candidates {1, 2, 7} with
        /// allowed {2, 7, 9} leave {2, 7}, and the method returns the pins of types 2 and 7. The
        /// helper calls each open their own connection, so one call can open up to three
        /// connections in turn.
        /// </summary>
        List<PushPin> IPushPinDataSource.GetPushPinsForZoomLevel(int zoomLevel, params Int32[] types)
        {
            List<Int32> usedTypes = new List<int>();
            
            //Get a list of all of the types that correspond to the zoom level
            if (types == null || types.Length == 0)
            {
                //Required display types
                usedTypes.AddRange(this.GetBackgroundPushPinTypeIDs());
            }
            else
            {
                // Duplicate IDs are kept here and pass through the filter, so they produce
                // duplicate pushpins in the result.
                usedTypes.AddRange(types);
            }

            
            // The allowed list is fetched fresh on each call. Nothing is cached between calls.
            List<int> validTypeIDs = ((IPushPinDataSource)this).GetPushPinTypesForZoomLevel(zoomLevel);
            
            //Remove unused types
            usedTypes.RemoveAll(delegate(int val) { return !validTypeIDs.Contains(val); });

            // No permitted type means no pushpins; the query below would read an empty list as all.
            if (usedTypes.Count == 0)
                return new List<PushPin>();

            //Get the PushPins of the permitted types
            return ((IPushPinDataSource)this).GetPushPins(usedTypes.ToArray());
        }
        #endregion

        #region GetPushPins - Rectangle
        /// <summary>
        /// Converts the rectangle's float coordinates to decimal and hands them, with types
        /// unchanged, to the latitude/longitude overload. Convert.ToDecimal on a float keeps at
        /// most seven significant digits.
        /// </summary>
        List<PushPin> IPushPinDataSource.GetPushPins(RectangleF region, params int[] types)
        {
            return ((IPushPinDataSource)this).GetPushPins(
                Convert.ToDecimal(region.Location.X),
                Convert.ToDecimal(region.Location.Y + region.Width),
                Convert.ToDecimal(region.Location.X + region.Height),
                Convert.ToDecimal(region.Location.Y),
                types);
        }
        #endregion

        #region GetPushPins - Lat/Lon
        /// <summary>
        /// Sets the four bound parameters once, then chooses a procedure based on types. An empty
        /// array runs spGetBackgroundPushPins, which returns the background pins in the bounds;
        /// this differs from the unbounded overload, where an empty array means every pin.
        /// Otherwise it runs spGetPushPinsOfType once per type and concatenates the results in the
        /// order the types were given. Like the unbounded overload, it throws on a null types
        /// array.
        /// </summary>
        List<PushPin> IPushPinDataSource.GetPushPins(decimal HiLat, decimal HiLon,
            decimal LowLat, decimal LowLon, params Int32[] types)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();
                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        //Build the sql command
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add("@HiLat", SqlDbType.Decimal);
                        command.Parameters.Add("@HiLon", SqlDbType.Decimal);
                        command.Parameters.Add("@LowLat", SqlDbType.Decimal);
                        command.Parameters.Add("@LowLon", SqlDbType.Decimal);

                        command.Parameters["@HiLat"].Value = HiLat;
                        command.Parameters["@HiLon"].Value = HiLon;
                        command.Parameters["@LowLat"].Value = LowLat;
                        command.Parameters["@LowLon"].Value = LowLon;

                        List<PushPin> pushPins = null;
                        if (types.Length == 0)
                        {
                            command.CommandText = "spGetBackgroundPushPins";
                            pushPins = CreatePushPins(command);
                        }
                        else
                        {
                            command.CommandText = "spGetPushPinsOfType";
                            // @TypeId is added after the bound parameters already have their
                            // values. Stored procedure parameters are matched by name, so the
                            // order they were added in does not matter, and the bounds stay set
                            // for every loop pass.
                            command.Parameters.Add("@TypeId", SqlDbType.Int);
                            pushPins = new List<PushPin>();
                            foreach (int i in types)
                            {
                                command.Parameters["@TypeId"].Value = i;
                                pushPins.AddRange(CreatePushPins(command));
                            }
                        }

                        return pushPins;
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion
                
        #region GetPushPinsForZoomLevel - Lat/Lon
        /// <summary>
        /// Selects types the same way as the unbounded zoom overload, then asks for the pins of the
        /// remaining types that fall inside the given bounds.
        /// </summary>
        List<PushPin> IPushPinDataSource.GetPushPinsForZoomLevel(int zoomLevel, decimal HiLat, decimal HiLon,
            decimal LowLat, decimal LowLon, params Int32[] types)
        {
            List<Int32> usedTypes = new List<int>();
            
            //Get a list of all of the types that correspond to the zoom level
            if (types == null || types.Length == 0)
            {
                //Required display types
                usedTypes.AddRange(this.GetBackgroundPushPinTypeIDs());
            }
            else
            {
                usedTypes.AddRange(types);
            }

            
            // This uses the same in-memory filter as the overload without bounds. When no type
            // is left, nothing is returned: the bounded query would read an empty list as the
            // background pushpins inside the rectangle.
            List<int> validTypeIDs = ((IPushPinDataSource)this).GetPushPinTypesForZoomLevel(zoomLevel);
            
            //Remove unused types
            usedTypes.RemoveAll(delegate(int val) { return !validTypeIDs.Contains(val); });

            // Skipping the call here also saves opening another connection when the filter has
            // left nothing.
            if (usedTypes.Count == 0)
                return new List<PushPin>();

            //Get the PushPins of the permitted types
            return ((IPushPinDataSource)this).GetPushPins(HiLat, HiLon, LowLat, LowLon, usedTypes.ToArray());
        }
        #endregion
                
        #region GetPushPinTypeByID
        /// <summary>
        /// Maps only the first row the procedure returns and ignores any further rows. This is
        /// looser than GetPushPinByID, which treats more than one row as not found.
        /// </summary>
        PushPinType IPushPinDataSource.GetPushPinTypeByID(int pushPinTypeID)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spGetPushPinTypeByID";
                        command.Parameters.Add("@PushPinTypeID", SqlDbType.Int);

                        command.Parameters["@PushPinTypeID"].Value = pushPinTypeID;

                        using (IDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                                return CreatePushPinTypeFromReader(reader);
                        }

                        // This point is reached only when the reader had no rows. The reader is
                        // already disposed by then, and the finally block still closes the
                        // connection.
                        throw new Exception(String.Format("The PushPinType with ID '{0}' was not found in the database",
                            pushPinTypeID));
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region GetAllPushPinTypes
        /// <summary>
        /// The list is created before the impersonation block, so a procedure that returns no rows
        /// gives an empty list rather than null. Exceptions from the query propagate to the caller,
        /// and nothing is returned.
        /// </summary>
        List<PushPinType> IPushPinDataSource.GetAllPushPinTypes()
        {
            List<PushPinType> pushPinTypes = new List<PushPinType>();

            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spGetAllPushPinTypes";

                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                pushPinTypes.Add(CreatePushPinTypeFromReader(reader));
                            }
                        }
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }

            return pushPinTypes;
        }
        #endregion

        
        #region GetPushPinTypesForZoomLevel
        /// <summary>
        /// Reads column 0 of each row as an int. GetInt32 throws if that column is not an int or
        /// holds NULL. An empty result gives an empty list, which then removes every candidate type
        /// in the zoom-level overloads.
        /// </summary>
        List<int> IPushPinDataSource.GetPushPinTypesForZoomLevel(Int32 zoomLevel)
        {
            List<int> pushPinTypes = new List<int>();

            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spGetPushPinTypeIDsForZoom";
                        command.Parameters.Add("@ZoomLevel", SqlDbType.Int);

                        command.Parameters["@ZoomLevel"].Value = zoomLevel;

                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                pushPinTypes.Add(reader.GetInt32(0));
                            }
                        }
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }

            return pushPinTypes;
        }
        #endregion

        #region GetZoomLevels
        /// <summary>
        /// Returns the zoom levels in the order the procedure produces them. No sorting is done
        /// here.
        /// </summary>
        List<ZoomLevel> IPushPinDataSource.GetZoomLevels()
        {
            List<ZoomLevel> zoomLevels = new List<ZoomLevel>();

            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spGetZoomLevels";

                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                zoomLevels.Add(CreateZoomLevelFromReader(reader));
                            }
                        }
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }

            return zoomLevels;
        }
        #endregion

        #region GetPushPinTypes
        /// <summary>
        /// Passes alwaysShown to the procedure as a bit. Which types match is decided entirely by
        /// spGetPushPinTypes.
        /// </summary>
        List<PushPinType> IPushPinDataSource.GetPushPinTypes(bool alwaysShown)
        {
            List<PushPinType> pushPinTypes = new List<PushPinType>();

            // Runs under the process identity, like the other database methods.
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spGetPushPinTypes";

                        command.Parameters.Add("@alwaysShown", SqlDbType.Bit);
                        command.Parameters["@alwaysShown"].Value = alwaysShown;

                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                pushPinTypes.Add(CreatePushPinTypeFromReader(reader));
                            }
                        }
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }

            return pushPinTypes;
        }
        #endregion

        #endregion

        #region IPushPinAdministration Members

        #region AddPushPin
        /// <summary>
        /// Rejects a duplicate name before inserting anything. The check runs on this same open
        /// connection and throws PushPinNotUniqueException, in which case no insert happens. The
        /// insert then runs, and the new row is read back by the ID the procedure returns.
        /// </summary>
        PushPin IPushPinAdministration.AddPushPin(PushPin pushPin)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();

                        // Check if pushpin name already exist (name uniqueness)
                        if (!this.IsPushPinNameUnique(connection, pushPin))
                        {
                            throw new PushPinNotUniqueException(pushPin);
                        }
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spAddPushPin";
                        command.Parameters.Add("@Name", SqlDbType.NVarChar);
                        command.Parameters.Add("@Latitude", SqlDbType.Decimal);
                        command.Parameters.Add("@Longitude", SqlDbType.Decimal);
                        command.Parameters.Add("@ZoomLevel", SqlDbType.Int);
                        command.Parameters.Add("@Label", SqlDbType.NVarChar);
                        command.Parameters.Add("@TypeID", SqlDbType.Int);
                        command.Parameters.Add("@Visible", SqlDbType.Bit);
                        command.Parameters.Add("@UserDescription", SqlDbType.NVarChar);
                        // Declared as an output parameter: the procedure writes the new row's ID
                        // into it, and the value is readable only after ExecuteNonQuery returns.
                        command.Parameters.Add("@PushPinID", SqlDbType.Int);
                        command.Parameters["@PushPinID"].Direction = ParameterDirection.Output;
                        
                        command.Parameters["@Name"].Value = pushPin.Name;
                        command.Parameters["@Latitude"].Value = pushPin.Latitude;
                        command.Parameters["@Longitude"].Value = pushPin.Longitude;
                        // When ZoomLevel has no value, the parameter's Value stays null. SqlClient
                        // then does not send the parameter at all, so the procedure's default for
                        // @ZoomLevel applies, or the call fails if the procedure has none. A null
                        // Label or UserDescription behaves the same way.
                        if (pushPin.ZoomLevel.HasValue)
                            command.Parameters["@ZoomLevel"].Value = pushPin.ZoomLevel.Value;
                        command.Parameters["@Label"].Value = pushPin.Label;
                        command.Parameters["@TypeID"].Value = pushPin.PushPinTypeID;
                        command.Parameters["@Visible"].Value = pushPin.Visible;
                        command.Parameters["@UserDescription"].Value = pushPin.UserDescription;

                        command.ExecuteNonQuery();

                        // Reads the new row through a second connection while this one is still
                        // open. Convert.ToInt32 throws if the procedure left the output parameter
                        // as DBNull.
                        return ((IPushPinDataSource)this).GetPushPinByID(Convert.ToInt32(command.Parameters["@PushPinID"].Value));
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region DeletePushPin
        /// <summary>
        /// Deletes by the object's PushPinID alone; no other field of the pushpin is used. A null
        /// pushPin throws before any database work.
        /// </summary>
        void IPushPinAdministration.DeletePushPin(PushPin pushPin)
        {
            ((IPushPinAdministration)this).DeletePushPin(pushPin.PushPinID);
        }
        
        /// <summary>
        /// Runs spDeletePushPin and does not look at the number of affected rows, so this code
        /// raises no error for an ID that does not exist.
        /// </summary>
        void IPushPinAdministration.DeletePushPin(int pushPinID)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spDeletePushPin";

                        command.Parameters.Add("@PushPinID", SqlDbType.Int);
                        command.Parameters["@PushPinID"].Value = pushPinID;

                        command.ExecuteNonQuery();
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region UpdatePushPin
        /// <summary>
        /// Runs the same name check as AddPushPin, sending the pushpin's own ID with its name. It
        /// then updates the row and reads it back by that ID. If the ID does not exist, the
        /// read-back throws the "not found" Exception after the update has run.
        /// </summary>
        PushPin IPushPinAdministration.UpdatePushPin(PushPin pushPin)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();

                        // Check if pushpin name already exist (name uniqueness)
                        if (!this.IsPushPinNameUnique(connection, pushPin))
                        {
                            throw new PushPinNotUniqueException(pushPin);
                        }
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spUpdatePushPin";
                        command.Parameters.Add("@PushPinID", SqlDbType.Int);
                        command.Parameters.Add("@Name", SqlDbType.NVarChar);
                        command.Parameters.Add("@Latitude", SqlDbType.Decimal);
                        command.Parameters.Add("@Longitude", SqlDbType.Decimal);
                        command.Parameters.Add("@ZoomLevel", SqlDbType.Int);
                        command.Parameters.Add("@Label", SqlDbType.NVarChar);
                        command.Parameters.Add("@TypeID", SqlDbType.Int);
                        command.Parameters.Add("@Visible", SqlDbType.Bit);
                        command.Parameters.Add("@UserDescription", SqlDbType.NVarChar);

                        command.Parameters["@PushPinID"].Value = pushPin.PushPinID;
                        command.Parameters["@Name"].Value = pushPin.Name;
                        command.Parameters["@Latitude"].Value = pushPin.Latitude;
                        command.Parameters["@Longitude"].Value = pushPin.Longitude;
                        // As in AddPushPin, an empty ZoomLevel leaves the parameter value null, so
                        // SqlClient omits it and the procedure's default applies.
                        if (pushPin.ZoomLevel.HasValue)
                            command.Parameters["@ZoomLevel"].Value = pushPin.ZoomLevel.Value;
                        command.Parameters["@Label"].Value = pushPin.Label;
                        command.Parameters["@TypeID"].Value = pushPin.PushPinTypeID;
                        command.Parameters["@Visible"].Value = pushPin.Visible;
                        command.Parameters["@UserDescription"].Value = pushPin.UserDescription;

                        command.ExecuteNonQuery();

                        return ((IPushPinDataSource)this).GetPushPinByID(pushPin.PushPinID);
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region AddPushPinType
        /// <summary>
        /// Checks the name with IsPushPinTypeNameUnique, inserts the type, and returns it read back
        /// by the ID from the output parameter.
        /// </summary>
        PushPinType IPushPinAdministration.AddPushPinType(PushPinType pushPinType)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();
                
                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();

                        // Check if pushpin type name already exist (name uniqueness)
                        if (!this.IsPushPinTypeNameUnique(connection, pushPinType))
                        {
                            throw new PushPinTypeNotUniqueException(pushPinType);
                        }
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spAddPushPinType";
                        command.Parameters.Add("@Name",SqlDbType.NVarChar);
                        command.Parameters.Add("@Icon",SqlDbType.NVarChar);
                        command.Parameters.Add("@ImageAltText",SqlDbType.NVarChar);
                        command.Parameters.Add("@AllowHidden",SqlDbType.NVarChar);
                        command.Parameters.Add("@ShownByDefault",SqlDbType.Bit);
                        command.Parameters.Add("@MinVisibleZoomLevel",SqlDbType.Int);
                        command.Parameters.Add("@MaxVisibleZoomLevel",SqlDbType.Int);
                        command.Parameters.Add("@PushPinTypeID", SqlDbType.Int);
                        command.Parameters["@PushPinTypeID"].Direction = ParameterDirection.Output;
                        
                        command.Parameters["@Name"].Value = pushPinType.Name;
                        command.Parameters["@Icon"].Value = pushPinType.ImageUrl;
                        command.Parameters["@ImageAltText"].Value = pushPinType.ImageAltText;
                        // The stored flag is the inverse of AlwaysShown. For example, AlwaysShown
                        // = true is sent as AllowHidden = false.
                        command.Parameters["@AllowHidden"].Value = !pushPinType.AlwaysShown;
                        command.Parameters["@ShownByDefault"].Value = pushPinType.ShownByDefault;
                        // Null zoom bounds give a null parameter value, which SqlClient does not
                        // send, so the procedure's defaults apply.
                        command.Parameters["@MinVisibleZoomLevel"].Value = pushPinType.MinVisibleZoomLevel;
                        command.Parameters["@MaxVisibleZoomLevel"].Value = pushPinType.MaxVisibleZoomLevel;

                        command.ExecuteNonQuery();

                        return ((IPushPinDataSource)this).GetPushPinTypeByID(Convert.ToInt32(command.Parameters["@PushPinTypeID"].Value));
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region DeletePushPinType
        /// <summary>
        /// Deletes by the type's ID alone. A null pushPinType throws before any database work.
        /// </summary>
        void IPushPinAdministration.DeletePushPinType(PushPinType pushPinType)
        {
            ((IPushPinAdministration)this).DeletePushPinType(pushPinType.PushPinTypeID);
        }
        /// <summary>
        /// Refuses to delete a type that is still in use. The check runs on this open connection
        /// before the delete procedure.
        /// </summary>
        void IPushPinAdministration.DeletePushPinType(int pushPinTypeID)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        if (IsPushPinTypeInUse(connection, pushPinTypeID))
                        {
                            // Building the exception loads the type through a separate connection.
                            // If the type does not exist, that load throws its own "not found"
                            // Exception instead of PushPinTypeException.
                            throw new PushPinTypeException(((IPushPinDataSource)this).GetPushPinTypeByID(pushPinTypeID),
                                "Push Pin Type is being used by Push Pins and cannot be deleted.");
                        }

                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spDeletePushPinType";
                        command.Parameters.Add("@PushPinTypeID", SqlDbType.Int);
                        command.Parameters["@PushPinTypeID"].Value = pushPinTypeID;

                        command.ExecuteNonQuery();
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }
        }
        #endregion

        #region UpdatePushPinType
        /// <summary>
        /// Checks the name the same way as AddPushPinType, then updates the row, including the
        /// inverted AllowHidden flag, and returns it read back by its ID.
        /// </summary>
        PushPinType IPushPinAdministration.UpdatePushPinType(PushPinType pushPinType)
        {
            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();

                        // Check if pushpin type name already exist (name uniqueness)
                        if (!this.IsPushPinTypeNameUnique(connection, pushPinType))
                        {
                            throw new PushPinTypeNotUniqueException(pushPinType);
                        }
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spUpdatePushPinType";
                        command.Parameters.Add("@PushPinTypeID", SqlDbType.Int);
                        command.Parameters.Add("@Name",SqlDbType.NVarChar);
                        command.Parameters.Add("@Icon",SqlDbType.NVarChar);
                        command.Parameters.Add("@ImageAltText",SqlDbType.NVarChar);
                        command.Parameters.Add("@AllowHidden",SqlDbType.NVarChar);
                        command.Parameters.Add("@ShownByDefault", SqlDbType.Bit);
                        command.Parameters.Add("@MinVisibleZoomLevel", SqlDbType.Int);
                        command.Parameters.Add("@MaxVisibleZoomLevel", SqlDbType.Int);                        

                        command.Parameters["@PushPinTypeID"].Value = pushPinType.PushPinTypeID;
                        command.Parameters["@Name"].Value = pushPinType.Name;
                        command.Parameters["@Icon"].Value = pushPinType.ImageUrl;
                        command.Parameters["@ImageAltText"].Value = pushPinType.ImageAltText;
                        command.Parameters["@AllowHidden"].Value = !pushPinType.AlwaysShown;
                        command.Parameters["@ShownByDefault"].Value = pushPinType.ShownByDefault;

                        //These need to be explicitly set to NULL if the value is NULL.
                        command.Parameters["@MinVisibleZoomLevel"].IsNullable = true;
                        command.Parameters["@MaxVisibleZoomLevel"].IsNullable = true;
                        command.Parameters["@MinVisibleZoomLevel"].Value = pushPinType.MinVisibleZoomLevel;
                        command.Parameters["@MaxVisibleZoomLevel"].Value = pushPinType.MaxVisibleZoomLevel;
                        

                        command.ExecuteNonQuery();

                        return ((IPushPinDataSource)this).GetPushPinTypeByID(pushPinType.PushPinTypeID);
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }                    
                }
             }
        }
        #endregion

        #endregion

        #region Private Methods

        #region CreatePushPinTypeFromReader
        /// <summary>
        /// PushPinTypeID, Name and AlwaysShown are required: the cast or conversion throws when a
        /// column holds DBNull. The string columns and zoom bounds read through "as", so DBNull
        /// becomes null. Every column named here must be present in the result set, or the indexer
        /// throws.
        /// </summary>
        private PushPinType CreatePushPinTypeFromReader(IDataReader reader)
        {
            PushPinType pushPinType = new PushPinType();
            pushPinType.PushPinTypeID = Convert.ToInt32(reader["PushPinTypeID"]);
            pushPinType.Name = (string)reader["Name"];
            
            pushPinType.Description =  reader["Description"] as string;
            pushPinType.ImageUrl = reader["ImageUrl"] as string;
            pushPinType.ImageAltText = reader["ImageAltText"] as string;
            pushPinType.AlwaysShown = Convert.ToBoolean(reader["AlwaysShown"]);


            // "as int?" gives null for DBNull, and also for any non-int column type such as
            // smallint, so a bound stored with a different type reads back as null.
            pushPinType.MinVisibleZoomLevel = reader["MinVisibleZoomLevel"] as int?;
            pushPinType.MaxVisibleZoomLevel = reader["MaxVisibleZoomLevel"] as int?;

            // ShownByDefault and Permanent start as false and are overwritten only when the column
            // value is a bool, so DBNull leaves them false.
            pushPinType.ShownByDefault = false;
            if (reader["ShownByDefault"] is bool)
            {
                pushPinType.ShownByDefault = Convert.ToBoolean(reader["ShownByDefault"]);
            }

            pushPinType.Permanent = false;
            if (reader["Permanent"] is bool)
            {
                pushPinType.Permanent = (bool)reader["Permanent"];
            }

            return pushPinType;
        }
        #endregion

        #region CreatePushPinFromReader
        /// <summary>
        /// PushPinID, Name, TypeID, Latitude, Longitude and Visible are required, and a DBNull in
        /// any of them throws. Visible is a direct cast, so its column must be a bit. The other
        /// text fields and ZoomLevel become null for DBNull.
        /// </summary>
        private PushPin CreatePushPinFromReader(IDataReader reader)
        {
            PushPin pushPin = new PushPin();
            pushPin.PushPinID = Convert.ToInt32(reader["PushPinID"]);
            pushPin.Name = (string)reader["Name"];
            pushPin.PushPinTypeID = Convert.ToInt32(reader["TypeID"]);
            pushPin.Latitude = Convert.ToDecimal(reader["Latitude"]);
            pushPin.Longitude = Convert.ToDecimal(reader["Longitude"]);
            // ImageUrl, Description and ImageAltText are read from the pushpin row, so every
            // pushpin procedure must return these columns alongside the pushpin's own.
            pushPin.ImageUrl = reader["ImageUrl"] as string;
            pushPin.Label = reader["Label"] as string;
            pushPin.UserDescription = reader["UserDescription"] as string;
            pushPin.Description = reader["Description"] as string;
            pushPin.ZoomLevel = reader["ZoomLevel"] as int?;
            pushPin.Visible = (bool)reader["Visible"];
            pushPin.ImageAltText = reader["ImageAltText"] as string;
            // Defaults to false, and uses the column only when it holds a bool.
            pushPin.Permanent = false;
            if (reader["Permanent"] is bool)
            {
                pushPin.Permanent = (bool)reader["Permanent"];
            }

            return pushPin;
        }
        #endregion

        #region CreateZoomLevelFromReader
        /// <summary>
        /// Level is a direct unbox, so the column must be a non-null int. ZoomName becomes null for
        /// DBNull.
        /// </summary>
        private ZoomLevel CreateZoomLevelFromReader(IDataReader reader)
        {
            return new ZoomLevel()
                {
                    Level = (int)reader["Level"],
                    ZoomName = reader["ZoomName"] as string
                };
        }
        #endregion

        #region PushPinCreation helper
        /// <summary>
        /// Executes cmd once and maps every row in order, returning an empty list when there are
        /// none. The reader is disposed before returning, which lets callers run the same command
        /// again on the same connection.
        /// </summary>
        private List<PushPin> CreatePushPins(System.Data.Common.DbCommand cmd)
        {
            List<PushPin> pushPins = new List<PushPin>();

            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    pushPins.Add(CreatePushPinFromReader(reader));
                }
            }

            return pushPins;
        }
        #endregion

        #region GetConfigurationData
        /// <summary>
        /// A new CachedConfigurationManager is created on every call. It looks up "CampusMapsData"
        /// / "MapsDataSource" for the SharePoint site of the current request, so every database
        /// method needs HttpContext.Current.
        /// </summary>
        private Dictionary<string, string> GetConfigurationData()
        {
            ConfigurationManager config = new CachedConfigurationManager();
            return config.GetConfiguration(SPControl.GetContextSite(System.Web.HttpContext.Current), "CampusMapsData", "MapsDataSource");
        }
        #endregion

        #region GetConnection
        /// <summary>
        /// Builds an Integrated Security connection string, so the login used is the Windows
        /// identity in effect when Open runs. That is why callers open the connection inside the
        /// impersonation block. A missing ServerName or DatabaseName key throws
        /// KeyNotFoundException. The connection is returned unopened, and the caller owns it.
        /// </summary>
        private SqlConnection GetConnection(Dictionary<string, string> configData)

        {
            string connectionString = string.Format("Data Source={0};Connect Timeout=30;Initial Catalog={1};Integrated Security=SSPI;Persist Security Info=True;",
                    configData["ServerName"], configData["DatabaseName"]);
            return new SqlConnection(connectionString);

        }
        #endregion

        #region IsPushPinNameUnique
        private bool IsPushPinNameUnique(SqlConnection connection, PushPin pushPin)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spValidatePushPinNameUnique";
            cmd.Parameters.Add("@PushPinID", SqlDbType.Int);
            cmd.Parameters.Add("@PushPinName", SqlDbType.NVarChar);
            cmd.Parameters.Add("@IsNameUnique", SqlDbType.Bit);
            cmd.Parameters["@IsNameUnique"].Direction = ParameterDirection.Output;

            cmd.Parameters["@PushPinID"].Value = pushPin.PushPinID;
            cmd.Parameters["@PushPinName"].Value = pushPin.Name;

            //The result of query is nonquery 
            cmd.ExecuteNonQuery();

            return (bool)cmd.Parameters["@IsNameUnique"].Value;
        }
        #endregion

        #region IsPushPinTypeNameUnique
        private bool IsPushPinTypeNameUnique(SqlConnection connection, PushPinType pushPinType)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spValidatePushPinTypeNameUnique";
            cmd.Parameters.Add("@PushPinTypeID", SqlDbType.Int);
            cmd.Parameters.Add("@PushPinTypeName", SqlDbType.NVarChar);
            cmd.Parameters.Add("@IsNameUnique", SqlDbType.Bit);
            cmd.Parameters["@IsNameUnique"].Direction = ParameterDirection.Output;

            cmd.Parameters["@PushPinTypeID"].Value = pushPinType.PushPinTypeID;
            cmd.Parameters["@PushPinTypeName"].Value = pushPinType.Name;

            //The result of query is nonquery 
            cmd.ExecuteNonQuery();

            return (bool)cmd.Parameters["@IsNameUnique"].Value;
        }
        #endregion

        #region IsPushPinTypeInUse
        private bool IsPushPinTypeInUse(SqlConnection connection, int pushPinTypeID)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "spPushPinTypeInUse";
            cmd.Parameters.Add("@PushPinTypeID", SqlDbType.Int);
            cmd.Parameters.Add("@InUse", SqlDbType.Bit);
            cmd.Parameters["@InUse"].Direction = ParameterDirection.Output;

            cmd.Parameters["@PushPinTypeID"].Value = pushPinTypeID;

            //The result of query is nonquery 
            cmd.ExecuteNonQuery();

            return (bool)cmd.Parameters["@InUse"].Value;
        }
        #endregion

        #region GetBackgroundPushPinTypeIDs
        /// <summary>
        /// Although private, this method impersonates and opens its own connection, unlike the
        /// other private helpers, which borrow their caller's connection. It reads column 0 of each
        /// row as an int, and an empty result gives an empty list, which the zoom-level overloads
        /// turn into an empty pushpin list.
        /// </summary>
        private List<Int32> GetBackgroundPushPinTypeIDs()
        {
            List<Int32> PushPinTypeIds = new List<int>();

            //Impersonate the app pool identity
            using (System.Security.Principal.WindowsIdentity.Impersonate(IntPtr.Zero))
            {
                Dictionary<string, string> configData = GetConfigurationData();

                using (SqlConnection connection = GetConnection(configData))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "spGetBackgroundPushPinTypeIDs";

                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                PushPinTypeIds.Add(reader.GetInt32(0));
                            }
                        }
                    }
                    finally
                    {
                        if ((connection != null) && (connection.State != ConnectionState.Closed))
                        {
                            connection.Close();
                        }
                    }
                }
            }

            return PushPinTypeIds;            
        }
        #endregion
        #endregion        
    }
}
