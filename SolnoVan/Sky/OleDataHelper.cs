/*
 * Static helpers that run OLE DB commands on a connection the caller supplies. Each method opens
 * the connection if it is not already open and does not close it, so closing it is left to the
 * caller. GetSchema reads column metadata through a KeyInfo reader and copies six fields per
 * column into a new DataSet. The Execute methods build a command, set its type and attach any
 * parameters. They then return a filled DataSet, the affected-row count, or a single value. Two
 * properties give the earliest and latest DateTime with the time of day dropped.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace SolnoVan.Sky
{
    public static class OleDataHelper
    {
        #region schema

        /// <summary>
        /// Returns a DataSet with one table named after tableName that holds one row per column of
        /// that table; KeyInfo asks the provider to include key information such as IsKey.
        /// </summary>
        public static DataSet GetSchema(OleDbConnection connection, string tableName)
        {
            var ds = new DataSet();
            if (connection.State != ConnectionState.Open) connection.Open();
            
            var strSql = "Select * From " + tableName;
            using (var cmd = new OleDbCommand(strSql, connection))
            using (var rd = cmd.ExecuteReader(CommandBehavior.KeyInfo))
            {
                var dt = rd.GetSchemaTable();
                // Naming the table after tableName lets the lines below look it up by name.
                ds.Tables.Add(new DataTable(tableName));
                ds.Tables[tableName].Columns.Add(new DataColumn("ColumnName", typeof(String)));
                // DataType holds Type objects, not type names.
                ds.Tables[tableName].Columns.Add(new DataColumn("DataType", typeof(Type)));
                ds.Tables[tableName].Columns.Add(new DataColumn("ColumnSize", typeof(String)));
                ds.Tables[tableName].Columns.Add(new DataColumn("IsKey", typeof(String)));
                ds.Tables[tableName].Columns.Add(new DataColumn("AllowDBNull", typeof(bool)));
                ds.Tables[tableName].Columns.Add(new DataColumn("IsAutoIncrement", typeof(bool)));

                foreach (DataRow row in dt.Rows)
                {
                    DataRow row2 = ds.Tables[tableName].NewRow();
                    row2["ColumnName"] = row["ColumnName"];
                    row2["DataType"] = row["DataType"];
                    row2["ColumnSize"] = row["ColumnSize"];
                    row2["IsKey"] = row["IsKey"];
                    row2["AllowDBNull"] = row["AllowDBNull"];
                    row2["IsAutoIncrement"] = row["IsAutoIncrement"];
                    ds.Tables[tableName].Rows.Add(row2);
                }
            }
            return ds;
        }

        #endregion schema

        #region ExecuteDataSet

        /// <summary>
        /// Names in tableNames are applied in order to the filled tables; for example, if the query
        /// fills three tables and two names are given, only the first two are renamed and the third
        /// keeps the default name that Fill gave it.
        /// </summary>
        public static DataSet ExecuteDataSet(OleDbConnection connection, string sqlText, CommandType commandType, OleDbParameter[] parameters, params string[] tableNames)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            var cmd = new OleDbDataAdapter(sqlText, connection);

            cmd.SelectCommand.CommandType = commandType;
            // A null array adds no parameters.
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    cmd.SelectCommand.Parameters.Add(parameter);
                }
            }
            var dataset = new DataSet();
            cmd.Fill(dataset);
            if (tableNames != null)
            {
                // The smaller of the two counts is used so that neither index goes past the end of
                // its collection; surplus names are ignored.
                var tableNamesLength = dataset.Tables.Count < tableNames.Length ? dataset.Tables.Count : tableNames.Length;
                for (var i = 0; i < tableNamesLength; i++)
                {
                    dataset.Tables[i].TableName = tableNames[i];
                }
            }
            return dataset;
        }

        #endregion ExecuteDataSet

        #region ExecuteNonQuery

        /// <summary>
        /// Returns the count reported by the provider, which for statements that change no rows
        /// need not be a real row count.
        /// </summary>
        public static int ExecuteNonQuery(OleDbConnection connection, string sqlText, CommandType commandType, params OleDbParameter[] parameters)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            var cmd = new OleDbCommand(sqlText, connection);

            cmd.CommandType = commandType;
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }
            }
            return cmd.ExecuteNonQuery();
        }

        #endregion ExecuteNonQuery

        #region ExecuteScalar

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows.
        /// </summary>
        public static object ExecuteScalar(OleDbConnection connection, string sqlText, CommandType commandType, params OleDbParameter[] parameters)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            var cmd = new OleDbCommand(sqlText, connection);

            cmd.CommandType = commandType;
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }
            }

            return cmd.ExecuteScalar();
        }

        #endregion ExecuteScalar

        #region GetMinMax

        /// <summary>
        /// MinValue is already at midnight, so Date leaves it unchanged.
        /// </summary>
        public static DateTime GetMinDateTime { get { var dt = DateTime.MinValue; return dt.Date; } }

        /// <summary>
        /// MaxValue falls just before the end of its day, so Date moves it back to the start of
        /// that last day.
        /// </summary>
        public static DateTime GetMaxDateTime { get { var dt = DateTime.MaxValue; return dt.Date; } }

        #endregion GetMinMax
    }
}
