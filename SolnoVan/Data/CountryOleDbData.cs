/*
 * Saves changes made to country rows back to an OleDb database, and deletes single country records
 * by key. The data adapter is built lazily on the first UpdateRecord call and takes its connection
 * from the static field at that moment. Its insert, update and delete commands draw their values
 * from row columns. After each successful insert, the RowUpdated handler reads the generated key
 * and writes it into the row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace SolnoVan.Data {
    public class CountryOleDbData
    {
        /// <summary>
        /// Static, so every instance uses whichever connection was passed to the most recent
        /// constructor.
        /// </summary>
        private static OleDbConnection _DBConnection;
        /// <summary>
        /// Built once by BuildAdapter through EnvironmentAdapter; a later constructor call does not
        /// rebuild it, so its commands keep the connection that was current when it was built.
        /// </summary>
        private OleDbDataAdapter _DataAdapter;
        /// <summary>
        /// Scratch slot used during BuildAdapter; when the build is finished it holds the delete
        /// command.
        /// </summary>
        private OleDbCommand _Command;
        private OleDbParameter _Parameter;

        public CountryOleDbData(OleDbConnection connection) {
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

            DataTableMapping tableMap = new DataTableMapping();
            tableMap.SourceTable = _KeyConstants.ENV_LOCATION;
            tableMap.DataSetTable = _KeyConstants.COUNTRY;

            tableMap.ColumnMappings.Add(_KeyConstants.COUNTRY_KEY, _KeyConstants.COUNTRY_KEY);
            tableMap.ColumnMappings.Add(_KeyConstants.COUNTRY_NAME, _KeyConstants.COUNTRY_NAME);
            tableMap.ColumnMappings.Add(_KeyConstants.COUNTRY_NOTE, _KeyConstants.COUNTRY_NOTE);
            tableMap.ColumnMappings.Add(_KeyConstants.COUNTRY_IS_ACTIVE, _KeyConstants.COUNTRY_IS_ACTIVE);

            _DataAdapter.TableMappings.Add(tableMap);

            // The OleDb provider binds parameters by position, so these Add calls must stay in the
            // order the SQL text expects. The key is not passed on insert because OnRowUpdated
            // fetches it afterwards.
            _Command = new OleDbCommand(_KeyConstants.INSERT_COUNTRY, _DBConnection);
            _Command.CommandType = CommandType.Text;

            _Command.Parameters.Add(_KeyConstants.COUNTRY_NAME, OleDbType.VarWChar, 0, _KeyConstants.COUNTRY_NAME);
            _Command.Parameters.Add(_KeyConstants.COUNTRY_NOTE, OleDbType.LongVarWChar, 0, _KeyConstants.COUNTRY_NOTE);
            _Command.Parameters.Add(_KeyConstants.COUNTRY_IS_ACTIVE, OleDbType.Boolean, 0, _KeyConstants.COUNTRY_IS_ACTIVE);

            _DataAdapter.InsertCommand = _Command;
            _Command = new OleDbCommand(_KeyConstants.UPDATE_COUNTRY, _DBConnection);
            _Command.CommandType = CommandType.Text;

            _Command.Parameters.Add(_KeyConstants.COUNTRY_NAME, OleDbType.VarWChar, 0, _KeyConstants.COUNTRY_NAME);
            _Command.Parameters.Add(_KeyConstants.COUNTRY_NOTE, OleDbType.LongVarWChar, 0, _KeyConstants.COUNTRY_NOTE);
            _Command.Parameters.Add(_KeyConstants.COUNTRY_IS_ACTIVE, OleDbType.Boolean, 0, _KeyConstants.COUNTRY_IS_ACTIVE);

            // The Original version makes the WHERE key match the row as it was loaded, even if the
            // key column was later edited in memory.
            _Parameter = _Command.Parameters.Add(_KeyConstants.COUNTRY_KEY_PARAM, OleDbType.Integer, 0, _KeyConstants.COUNTRY_KEY);
            _Parameter.SourceVersion = DataRowVersion.Original;

            _DataAdapter.UpdateCommand = _Command;
            _Command = new OleDbCommand(_KeyConstants.DELETE_COUNTRY, _DBConnection);
            _Command.CommandType = CommandType.Text;
            _Parameter = _Command.Parameters.Add(_KeyConstants.COUNTRY_KEY_PARAM, OleDbType.Integer, 0, _KeyConstants.COUNTRY_KEY);
            _Parameter.SourceVersion = DataRowVersion.Original;
            _DataAdapter.DeleteCommand = _Command;

            // Add Event for IDENTITY Column
            _DataAdapter.RowUpdated +=new OleDbRowUpdatedEventHandler(OnRowUpdated);
        }

        /// <summary>
        /// Runs after each row the adapter sends. For a successful insert, it reads the generated
        /// key on the same connection and stores it in the row, so a later update or delete targets
        /// that record. The unboxing cast throws unless the scalar is a boxed int. SkipCurrentRow
        /// tells the adapter to skip the rest of its processing for this row.
        /// </summary>
        protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e) {
            if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue) {
                OleDbCommand newIDCommand = new OleDbCommand(_KeyConstants.IDENTITY_COMMAND, e.Command.Connection);
                e.Row[_KeyConstants.COUNTRY_KEY] = (int)newIDCommand.ExecuteScalar();
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        /// <summary>
        /// Each overload builds the adapter on first use and returns the count that the adapter
        /// reports.
        /// </summary>
        public int UpdateRecord(DataTable dataTable) {
            return EnvironmentAdapter.Update(dataTable);
        }

        public int UpdateRecord(DataSet dataSet) {
            return EnvironmentAdapter.Update(dataSet);
        }

        public int UpdateRecord(params DataRow[] dataRows) {
            return EnvironmentAdapter.Update(dataRows);
        }

        /// <summary>
        /// Bypasses the adapter and runs at once on the current static connection, which must
        /// already be open. Returns the number of rows affected, or 0 when no record has that key.
        /// </summary>
        public int DeleteRecord(int countryKey) {
            OleDbCommand _myCommand = new OleDbCommand(_KeyConstants.DELETE_COUNTRY1, _DBConnection);
            _myCommand.Parameters.Add(new OleDbParameter(_KeyConstants.COUNTRY_KEY1, countryKey));
            return _myCommand.ExecuteNonQuery();
       }
    }
}
