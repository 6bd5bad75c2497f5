/*
 * Persists location rows through an OleDb data adapter and removes one location by key with a
 * standalone command. On first use, BuildAdapter maps the key, name, note and active flag columns
 * and creates the three commands against the current static connection. Inserts leave the key out,
 * and OnRowUpdated writes the database-generated value into the row after each one succeeds.
 * DeleteRecord does not use the adapter, so it needs no prior build.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace SolnoVan.Data {
    public class LocationOleDbData 
    {
        /// <summary>
        /// Static, so all instances use the connection from the most recent constructor call.
        /// </summary>
        private static OleDbConnection _DBConnection;
        /// <summary>
        /// Null until the first UpdateRecord call; after that it is reused and keeps the connection
        /// it was built with.
        /// </summary>
        private OleDbDataAdapter _DataAdapter;
        private OleDbCommand _Command;
        private OleDbParameter _Parameter;

        public LocationOleDbData(OleDbConnection connection) {
            _DBConnection = connection;
        }

        private OleDbDataAdapter EnvironmentAdapter {
            get {
                if (_DataAdapter == null) BuildAdapter();
                return _DataAdapter;
            }
        }

        private void BuildAdapter() {
            _DataAdapter = new OleDbDataAdapter();

            // Each mapped source column keeps the same name in the location table, so only these
            // four columns are carried between row and command.
            DataTableMapping tableMap = new DataTableMapping();
            tableMap.SourceTable = _KeyConstants.ENV_LOCATION;
            tableMap.DataSetTable = _KeyConstants.LOCATION;

            tableMap.ColumnMappings.Add(_KeyConstants.LOCATION_KEY, _KeyConstants.LOCATION_KEY);
            tableMap.ColumnMappings.Add(_KeyConstants.LOCATION_NAME, _KeyConstants.LOCATION_NAME);
            tableMap.ColumnMappings.Add(_KeyConstants.LOCATION_NOTE, _KeyConstants.LOCATION_NOTE);
            tableMap.ColumnMappings.Add(_KeyConstants.LOCATION_IS_ACTIVE, _KeyConstants.LOCATION_IS_ACTIVE);

            _DataAdapter.TableMappings.Add(tableMap);

            _Command = new OleDbCommand(_KeyConstants.INSERT_LOCATION, _DBConnection);
            _Command.CommandType = CommandType.Text;

            _Command.Parameters.Add(_KeyConstants.LOCATION_NAME, OleDbType.VarWChar, 0, _KeyConstants.LOCATION_NAME);
            // Size 0 lets the provider size each VarWChar value from its actual content. The order
            // of these three parameters must match the placeholders in the insert text.
            _Command.Parameters.Add(_KeyConstants.LOCATION_NOTE, OleDbType.VarWChar, 0, _KeyConstants.LOCATION_NOTE);
            _Command.Parameters.Add(_KeyConstants.LOCATION_IS_ACTIVE, OleDbType.Boolean, 0, _KeyConstants.LOCATION_IS_ACTIVE);

            _DataAdapter.InsertCommand = _Command;
            _Command = new OleDbCommand(_KeyConstants.UPDATE_LOCATION, _DBConnection);
            _Command.CommandType = CommandType.Text;

            _Command.Parameters.Add(_KeyConstants.LOCATION_NAME, OleDbType.VarWChar, 0, _KeyConstants.LOCATION_NAME);
            _Command.Parameters.Add(_KeyConstants.LOCATION_NOTE, OleDbType.VarWChar, 0, _KeyConstants.LOCATION_NOTE);
            _Command.Parameters.Add(_KeyConstants.LOCATION_IS_ACTIVE, OleDbType.Boolean, 0, _KeyConstants.LOCATION_IS_ACTIVE);

            // The key parameter comes after the updated columns and uses the row's Original key,
            // so the row that is changed is the one that was loaded.
            _Parameter = _Command.Parameters.Add(_KeyConstants.LOCATION_KEY_PARAM, OleDbType.Integer, 0, _KeyConstants.LOCATION_KEY);
            _Parameter.SourceVersion = DataRowVersion.Original;

            _DataAdapter.UpdateCommand = _Command;
            _Command = new OleDbCommand(_KeyConstants.DELETE_LOCATION, _DBConnection);
            _Command.CommandType = CommandType.Text;
            _Parameter = _Command.Parameters.Add(_KeyConstants.LOCATION_KEY_PARAM, OleDbType.Integer, 0, _KeyConstants.LOCATION_KEY);
            _Parameter.SourceVersion = DataRowVersion.Original;
            _DataAdapter.DeleteCommand = _Command;

            // Add Event for IDENTITY Column
            _DataAdapter.RowUpdated +=new OleDbRowUpdatedEventHandler(OnRowUpdated);
        }

        /// <summary>
        /// Called after each row is sent. Only a successful insert triggers the identity query,
        /// which runs on the command's own connection. Its int result becomes the row's key, and
        /// SkipCurrentRow ends the adapter's work on that row.
        /// </summary>
        protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e) {
            if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue) {
                OleDbCommand newIDCommand = new OleDbCommand(_KeyConstants.IDENTITY_COMMAND, e.Command.Connection);
                e.Row[_KeyConstants.LOCATION_KEY] = (int)newIDCommand.ExecuteScalar();
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        public int UpdateRecord(DataTable dataTable) {
            return EnvironmentAdapter.Update(dataTable);
        }

        /// <summary>
        /// Sends only the given rows; params allows a single row or several rows to be passed
        /// without building an array.
        /// </summary>
        public int UpdateRecord(params DataRow[] dataRows) {
            return EnvironmentAdapter.Update(dataRows);
        }

        /// <summary>
        /// Executes immediately on the connection currently in the static field, which must be
        /// open. Returns the number of rows deleted, or 0 if the key matches no record.
        /// </summary>
        public int DeleteRecord(int locationKey) {
            OleDbCommand _myCommand = new OleDbCommand(_KeyConstants.DELETE_LOCATION1, _DBConnection);
            _myCommand.Parameters.Add(new OleDbParameter(_KeyConstants.LOCATION_KEY1, locationKey));
            return _myCommand.ExecuteNonQuery();
        }
    }
}
