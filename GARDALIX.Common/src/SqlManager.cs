using System;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Data;
using Microsoft.SharePoint;
using System.Web;

namespace GARDALIX.Common
{
    /// <summary>
    /// manage the access to the SQL DB
    /// </summary>
    public class SqlManager
    {
        /// <summary>
        /// Drops any thread impersonation so the calls below run under the process identity, which
        /// is the identity the integrated-security connection string signs in with.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        static extern int RevertToSelf();

        /// <summary>
        /// Open an SQL connection
        /// based on codeproject.com/Articles/5787/Running-as-different-user-for-ASP-Net-Web-Applica
        /// </summary>
        /// <returns></returns>
        private SqlConnection OpenConnection()
        {
            WindowsIdentity original = null;
            var CanRevert = false;
            string connTxt = null;
            SqlConnection conn = null;
            try
            {
                // Captured before reverting so the finally block can restore the caller's
                // identity.
                original = WindowsIdentity.GetCurrent();

                // Revert to self first so we can open the connection back to the db 
                RevertToSelf();
                // Set only after the revert succeeds, so the finally block impersonates back only
                // when the identity was actually changed.
                CanRevert = true;

                // impersonate so permissions are in check 
                WindowsImpersonationContext wiContext;
                // The impersonation context is never undone here; the finally block instead
                // impersonates the captured identity, which is what restores the caller.
                wiContext = WindowsIdentity.GetCurrent().Impersonate();

                // open a connection to the SQL database using the impersonation 
                connTxt = ConfigurationManager.ConnectionStrings["DBConnectionString"].ConnectionString;
                conn = new SqlConnection(connTxt);
                conn.Open();
            }
            catch (Exception){
                // On any failure the connection is closed and the error handed on to the caller.
                if (conn != null){
                    conn.Close();
                }
                throw;
            }
            finally
            {
                // Restoring in finally keeps the request thread from staying on the process
                // identity after an exception.
                if (CanRevert && original != null){
                    original.Impersonate();
                }
            }
            return conn;
        }

        /// <summary>
        /// Write a new value into a DB
        /// </summary>
        /// <param name="TableName">Table name</param>
        /// <param name="Column">Column where the value is written</param>
        /// <param name="SetValue">Value to be written as string</param>
        public void SetEntry(String TableName, String Column, String SetValue)
        {
            // Passing null for Name and Value selects the branch with no WHERE clause, so every
            // row of the table is updated.
            SetEntry(TableName, Column, SetValue, null, null);
        }

        /// <summary>
        /// Write a new value into a DB
        /// </summary>
        /// <param name="TableName">Table name</param>
        /// <param name="Column">Column where the value is written</param>
        /// <param name="SetValue">Value to be written as string</param>
        /// <param name="Name">Entry to search for</param>
        /// <param name="Value">Exact value of the entry</param>
        public void SetEntry(String TableName, String Column, String SetValue, String Name, String Value)
        {
            SqlConnection conn = OpenConnection();
            SqlCommand cmd;
            // Either filter argument being null drops the filter, so a half-given filter also
            // updates the whole table.
            if ((Name == null) || (Value == null))
            {
                // Table and column names are concatenated into the SQL text and cannot be
                // parameters; only the written value is bound.
                cmd = new SqlCommand("UPDATE " + TableName + " SET " + Column + " = @Value", conn);
                // NChar is fixed width, so stored values come back padded with spaces, which is
                // why the readers trim.
                cmd.Parameters.Add("@Value", SqlDbType.NChar);
                cmd.Parameters["@Value"].Value = SetValue;
            }
            else
            {
                cmd = new SqlCommand("UPDATE " + TableName + " SET " + Column + " = @SetValue WHERE " + Name + " = @value", conn);
                cmd.Parameters.Add("@SetValue", SqlDbType.NChar);
                cmd.Parameters["@SetValue"].Value = SetValue;
                cmd.Parameters.Add("@value", SqlDbType.NChar);
                cmd.Parameters["@value"].Value = Value;
            }
            // The connection is closed whether or not the update succeeds.
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Read the value of a DB entry
        /// </summary>
        /// <param name="TableName">Table name</param>
        /// <param name="Column">Column to be read</param>
        /// <returns>Trimmed content of the entry</returns>
        public String GetEntry(String TableName, String Column)
        {
            return GetEntry(TableName, null, null, Column);
        }

        /// <summary>
        /// Read a DB entry
        /// </summary>
        /// <param name="TableName">Table name</param>
        /// <param name="Column">Column to be read</param>
        /// <param name="Name">Search in this column</param>
        /// <param name="Value">Exact match of entry data</param>
        /// <returns>Trimmed content of the entry</returns>
        public String GetEntry(String TableName, String Name, String Value, String Column)
        {
            String ReturnString = null;
            WindowsIdentity original = null;
            bool CanRevert = false;
            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlDataReader reader = null;
            try
            {
                original = WindowsIdentity.GetCurrent();
                // The same revert and impersonation as in OpenConnection; OpenConnection then
                // captures and restores this already reverted identity.
                RevertToSelf();
                CanRevert = true;

                // impersonate so permissions are in check 
                WindowsImpersonationContext wiContext;
                wiContext = WindowsIdentity.GetCurrent().Impersonate();

                conn = OpenConnection();
                // Without a full filter the whole table is selected and only its first row is read
                // below.
                if ((Name == null) || (Value == null))
                {
                    cmd = new SqlCommand("select * from " + TableName, conn);
                }
                else
                {
                    cmd = new SqlCommand("select * from " + TableName + " where " + Name + " = @value", conn);
                    cmd.Parameters.Add("@value", SqlDbType.NChar);
                    cmd.Parameters["@value"].Value = Value;
                }
                reader = cmd.ExecuteReader();
                // The return value is ignored; on an empty result the indexer throws, the catch
                // runs and null is returned.
                reader.Read();
                // Trim strips the padding that fixed-width NChar columns add.
                ReturnString = reader[Column].ToString().Trim();
            }
            catch (Exception e)
            {
                // The formatted message goes into the Value parameter and is then discarded, so
                // callers see only a null result.
                Value = String.Format(GARDALIX.Common.Resources.errorReadingSQLExceptionText, e.Message);
            }
            finally
            {
                // The identity is restored before the connection is closed, and both run on
                // success or failure.
                if (CanRevert && original != null)
                {
                    original.Impersonate();
                }
                if (conn != null) conn.Close();
                if (reader != null) reader.Close();
            }
            return ReturnString;
        }

        /// <summary>
        /// Read a table an return it as a data table
        /// </summary>
        /// <param name="TableName">Table name</param>
        /// <param name="Name">Search in this column</param>
        /// <param name="Value">Exact match of entry data</param>
        /// <returns>DataTable with data (no header)</returns>
        public DataTable GetRows(String TableName, String Name, String Value)
        {
            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlDataReader reader = null;
            // Stays null if the query fails, so callers must expect a null table as well as an
            // empty one.
            DataTable dTable = null; ;
            DataRow dRow;
            try
            {

                conn = OpenConnection();
                if ((Name == null) || (Value == null))
                {
                    cmd = new SqlCommand("select * from " + TableName, conn);
                }
                else
                {
                    cmd = new SqlCommand("select * from " + TableName + " where " + Name + " = @value", conn);
                    cmd.Parameters.Add("@value", SqlDbType.NChar);
                    cmd.Parameters["@value"].Value = Value;
                }
                reader = cmd.ExecuteReader();

                // create the datatable
                dTable = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Columns are added without names, so the table has default column names and
                    // the source column names are lost.
                    dTable.Columns.Add();
                }

                // loop through the datareader adding them to the DataTable
                while (reader.Read())
                {
                    dRow = dTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Every field is stored as text; a database NULL becomes an empty string.
                        dRow[i] = reader[i].ToString();
                    }
                    dTable.Rows.Add(dRow);
                }
            }
            catch (Exception e)
            {
                // As in GetEntry, the error text is discarded and the method returns null or a
                // partly filled table.
                Value = String.Format(GARDALIX.Common.Resources.errorReadingSQLExceptionText, e.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (reader != null) reader.Close();
            }
            return dTable;
        }

        /// <summary>
        /// Return the reader to the Datbase
        /// </summary>
        /// <param name="TableName">Table name</param>
        /// <param name="Name">Search in this column</param>
        /// <param name="Value">Exact match of entry data</param>
        /// <returns>Closing the reader after the loop through it closes its connection</returns>
        public SqlDataReader GetReader(String TableName, String Name, String Value)
        {
            // The connection is not closed on success because the reader still needs it; closing
            // the reader closes it.
            SqlConnection conn = null;
            SqlCommand cmd = null;
            SqlDataReader reader = null;
            try
            {
                conn = OpenConnection();
                if ((Name == null) || (Value == null))
                {
                    cmd = new SqlCommand("select * from " + TableName, conn);
                }
                else
                {
                    cmd = new SqlCommand("select * from " + TableName + " where " + Name + "= @value", conn);
                    cmd.Parameters.Add("@value", SqlDbType.NChar);
                    cmd.Parameters["@value"].Value = Value;
                }
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                Value = String.Format(GARDALIX.Common.Resources.errorReadingSQLExceptionText, e.Message);
                // On failure the connection is closed and a null reader is returned.
                if (conn != null) conn.Close();
            }
            finally
            {
            }
            
            return reader;
        }
    }
}
