using System;

using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

namespace SolnoVan.Data
{

    public static class AppDataClass
    {
        internal static int Update(System.Data.Common.DbDataAdapter self, DataTable dataTable)
        {
            return self.Update(dataTable);
        }

        internal static int UpdateRecord(OleDbDataAdapter adapter, DataTable dataTable)
        {
            return adapter.Update(dataTable);
        }

        /// <summary>
        /// Creates the database file that the connection string's Data Source names, from the
        /// schema shipped in the program (the embedded resource SolnoVan.schema.sql), when no file
        /// is there yet, with the picture records' schema beside it. Returns true when it created
        /// the file.
        /// </summary>
        public static bool CreateDatabase(string connStr)
        {
            object dataSource;
            new OleDbConnectionStringBuilder(connStr).TryGetValue("Data Source", out dataSource);
            string path = Convert.ToString(dataSource);
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            if (path.Length == 0 || File.Exists(path))
                return false;

            string schema;
            using (Stream stream = typeof(AppDataClass).Assembly.GetManifestResourceStream("SolnoVan.schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                schema = reader.ReadToEnd();
            }

            // An empty file is an empty database; the schema's statements then run on it.
            File.Create(path).Dispose();
            using (OleDbConnection connection = new OleDbConnection(connStr))
            {
                connection.Open();
                new OleDbCommand(schema, connection).ExecuteNonQuery();
            }
            // The picture records' schema, which AddImageDialog reads from the database folder.
            using (Stream stream = typeof(AppDataClass).Assembly.GetManifestResourceStream("SolnoVan.AmuletImage.xsd"))
            using (FileStream file = File.Create(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "AmuletImage")))
            {
                stream.CopyTo(file);
            }
            return true;
        }
    }

    // Data access for the tbAjarn table.  Inserts, updates and deletes go
    // through parameterized commands on the OLE DB connection given to each instance.
    public class AjarnOleDbData
    {
        private OleDbConnection connection;
        private OleDbDataAdapter adapter;                                        // Create datasets through this data adapter
        private OleDbCommand command;                                            // Used to set up paramenters in adapter
        private OleDbParameter parameter;                                        // Used to map one parameter

        public AjarnOleDbData(OleDbConnection connection)
        {
            this.connection = connection;                            // Save connection info      
        }

        /// <summary>
        /// Uses method for creating a data adapter
        /// </summary>
        /// <returns></returns>
        private OleDbDataAdapter Adapter
        {
            get
            {
                if (this.adapter == null)
                {
                    this.CreateOleDbAdapter();
                }
                return this.adapter;
            }
        }

        // Use data adapter to create a new one based on parameterized queries
        // Because of using parameterized queries, don't need to use CreateCommand
        // methods anymore
        private void CreateOleDbAdapter()
        {
            DataTableMapping tableMaps;

            // The adapter field is assigned before the getter is used below, so the getter does
            // not call this method again.
            this.adapter = new OleDbDataAdapter();                             // Create data adapter and add it to the command
            tableMaps = new DataTableMapping();
            tableMaps.DataSetTable = "Ajarn";
            // "Table" is the default source table name an adapter uses, so filled rows land in a
            // DataSet table named Ajarn.
            tableMaps.SourceTable = "Table";
            tableMaps.ColumnMappings.Add("AjarnKey", "tt_id");
            tableMaps.ColumnMappings.Add("AjarnFirstName", "tt_name");
            tableMaps.ColumnMappings.Add("AjarnLastName", "AjarnLastName");
            tableMaps.ColumnMappings.Add("Rectitude", "Rectitude");
            tableMaps.ColumnMappings.Add("Strict", "Strict");
            tableMaps.ColumnMappings.Add("OtherInfo", "OtherInfo");
            this.Adapter.TableMappings.Add(tableMaps);

            // OLE DB binds "?" markers by position, not by name, so parameters must be added in
            // the same order as the placeholders.
            this.command = new OleDbCommand("INSERT INTO tbAjarn (AjarnFirstName, AjarnLastName, Rectitude, Strict, OtherInfo) " + "VALUES (?, ?, ?, ?, ?)", this.connection);
            this.command.CommandType = CommandType.Text;
            // A size of 0 lets the provider infer the size from each value.
            this.command.Parameters.Add("AjarnFirstName", OleDbType.VarWChar, 0, "AjarnFirstName");
            this.command.Parameters.Add("AjarnLastName", OleDbType.VarWChar, 0, "AjarnLastName");
            this.command.Parameters.Add("Rectitude", OleDbType.LongVarWChar, 0, "Rectitude");
            this.command.Parameters.Add("Strict", OleDbType.Boolean, 0, "Strict");
            this.command.Parameters.Add("OtherInfo", OleDbType.Integer, 0, "OtherInfo");
            this.adapter.InsertCommand = this.command;

            this.command = new OleDbCommand("UPDATE tbAjarn SET AjarnFirstName = ?, AjarnLastName = ?, Rectitude = ?, Strict = ?, " + "OtherInfo = ? WHERE (AjarnKey = ?)", this.connection);
            this.command.CommandType = CommandType.Text;
            this.command.Parameters.Add("AjarnFirstName", OleDbType.VarWChar, 0, "AjarnFirstName");
            this.command.Parameters.Add("AjarnLastName", OleDbType.VarWChar, 0, "AjarnLastName");
            this.command.Parameters.Add("Rectitude", OleDbType.LongVarWChar, 0, "Rectitude");
            this.command.Parameters.Add("Strict", OleDbType.Boolean, 0, "Strict");
            this.command.Parameters.Add("OtherInfo", OleDbType.Integer, 0, "OtherInfo");
            // The key goes last because it fills the WHERE placeholder that follows the five SET
            // values.
            this.parameter = this.command.Parameters.Add("@Original_AjarnKey", OleDbType.Integer, 0, "AjarnKey");
            // The original key is used so the row is found in the database even if the key was
            // edited in the DataTable.
            this.parameter.SourceVersion = DataRowVersion.Original;
            this.adapter.UpdateCommand = this.command;

            this.command = new OleDbCommand("DELETE FROM tbAjarn WHERE (AjarnKey = ?)", this.connection);
            this.command.CommandType = CommandType.Text;
            this.parameter = this.command.Parameters.Add("@Original_AjarnKey", OleDbType.Integer, 0, "AjarnKey");
            this.parameter.SourceVersion = DataRowVersion.Original;
            this.adapter.DeleteCommand = this.command;
            // The handler fills in keys for inserted rows after each insert runs.
            this.adapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
        }

        // Event used for inserts on data adapter.
        // Get new identity and store in returning dataset
        protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
        {
            OleDbCommand cmd;
            if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue)
            {
                // @@IDENTITY reports the last identity created on this connection, so it must run
                // on the same connection as the insert.
                cmd = new OleDbCommand("SELECT @@IDENTITY", e.Command.Connection);
                // The cast throws if the scalar is not a boxed Int32, for example DBNull.
                e.Row["tt_id"] = (Int32)cmd.ExecuteScalar();
                // Tells the adapter to skip its remaining processing of this row.
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        /// <summary>
        /// Sends every added, changed and deleted row in the table and returns the number of rows
        /// affected.
        /// </summary>
        public int UpdateRecord(DataTable dataTable)
        {
            return AppDataClass.Update(this.Adapter, dataTable);
        }        // push changes

        public int UpdateRecord(DataSet dataSet)
        {
            return this.Adapter.Update(dataSet);
        }

        public int UpdateRecord(params DataRow[] dataRows)
        {
            return this.Adapter.Update(dataRows);
        }   // okay to push subsets

        /// <summary>
        /// Runs at once on this instance's connection, apart from the adapter, and returns 0 when no row
        /// has that key.
        /// </summary>
        public int DeleteRecord(Int32 ajarnKey)
        {
            OleDbCommand deleteCommand;                                        // Use this to delete a record in the table.  Need to create own
            deleteCommand = new OleDbCommand("DELETE FROM tbAjarn WHERE (AjarnKey = ?)", this.connection);
            // The name is ignored by OLE DB, and this single value fills the only placeholder.
            deleteCommand.Parameters.Add(new OleDbParameter("AjarnKey", (object)ajarnKey));
            return deleteCommand.ExecuteNonQuery();
        }
    }
}
