/*
 * Writes added, changed and deleted image rows to an OleDb database through one adapter built on
 * first use, and deletes single images by key with a direct command. The adapter's commands bind
 * the ID, name and active flag columns, while the key is generated by the database. The RowUpdated
 * handler copies each new key back into its row. The shared static connection is read when the
 * adapter is built and again on every DeleteRecord call.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace SolnoVan.Data {
    public class ImageOleDbData
    {
        /// <summary>
        /// Static, so every instance shares the connection passed to the most recent constructor.
        /// </summary>
        private static OleDbConnection _DBConnection;
        /// <summary>
        /// Holds the adapter for the life of the instance; it is created only when an UpdateRecord
        /// overload first reads EnvironmentAdapter.
        /// </summary>
        private OleDbDataAdapter _DataAdapter;
        private OleDbCommand _Command;
        private OleDbParameter _Parameter;

        public ImageOleDbData(OleDbConnection connection) {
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
            tableMap.DataSetTable = _KeyConstants.IMAGE;

            tableMap.ColumnMappings.Add(_KeyConstants.IMAGE_KEY, _KeyConstants.IMAGE_KEY);
            tableMap.ColumnMappings.Add(_KeyConstants.IMAGE_ID, _KeyConstants.IMAGE_ID);
            tableMap.ColumnMappings.Add(_KeyConstants.IMAGE_NAME, _KeyConstants.IMAGE_NAME);
            tableMap.ColumnMappings.Add(_KeyConstants.IMAGE_IS_ACTIVE, _KeyConstants.IMAGE_IS_ACTIVE);

            _DataAdapter.TableMappings.Add(tableMap);

            _Command = new OleDbCommand(_KeyConstants.INSERT_IMAGE, _DBConnection);
            _Command.CommandType = CommandType.Text;

            // Parameters are positional under OleDb, so this order must follow the placeholders in
            // the insert text. The ID column is sent like any other value; only the key is left to
            // the database.
            _Command.Parameters.Add(_KeyConstants.IMAGE_ID, OleDbType.Integer, 0, _KeyConstants.IMAGE_ID);
            _Command.Parameters.Add(_KeyConstants.IMAGE_NAME, OleDbType.VarWChar, 0, _KeyConstants.IMAGE_NAME);
            _Command.Parameters.Add(_KeyConstants.IMAGE_IS_ACTIVE, OleDbType.Boolean, 0, _KeyConstants.IMAGE_IS_ACTIVE);

            _DataAdapter.InsertCommand = _Command;
            _Command = new OleDbCommand(_KeyConstants.UPDATE_IMAGE, _DBConnection);
            _Command.CommandType = CommandType.Text;

            _Command.Parameters.Add(_KeyConstants.IMAGE_ID, OleDbType.Integer, 0, _KeyConstants.IMAGE_ID);
            _Command.Parameters.Add(_KeyConstants.IMAGE_NAME, OleDbType.VarWChar, 0, _KeyConstants.IMAGE_NAME);
            _Command.Parameters.Add(_KeyConstants.IMAGE_IS_ACTIVE, OleDbType.Boolean, 0, _KeyConstants.IMAGE_IS_ACTIVE);

            // The key is appended last and reads the row's Original value, so an edit to the key
            // in memory cannot redirect the update to another record.
            _Parameter = _Command.Parameters.Add(_KeyConstants.IMAGE_KEY_PARAM, OleDbType.Integer, 0, _KeyConstants.IMAGE_KEY);
            _Parameter.SourceVersion = DataRowVersion.Original;

            _DataAdapter.UpdateCommand = _Command;
            _Command = new OleDbCommand(_KeyConstants.DELETE_IMAGE, _DBConnection);
            _Command.CommandType = CommandType.Text;
            // The delete command needs only the key, taken from the Original version because a
            // deleted row has no Current values.
            _Parameter = _Command.Parameters.Add(_KeyConstants.IMAGE_KEY_PARAM, OleDbType.Integer, 0, _KeyConstants.IMAGE_KEY);
            _Parameter.SourceVersion = DataRowVersion.Original;
            _DataAdapter.DeleteCommand = _Command;

            // Add Event for IDENTITY Column
            _DataAdapter.RowUpdated +=new OleDbRowUpdatedEventHandler(OnRowUpdated);
        }

        /// <summary>
        /// The handler only acts on inserts that went through without error. It runs the identity
        /// query on the adapter's own connection and writes the result into the image key column.
        /// Without this, the new row would keep its local key value. Any scalar other than a boxed
        /// int makes the cast throw.
        /// </summary>
        protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e) {
            if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue) {
                OleDbCommand newIDCommand = new OleDbCommand(_KeyConstants.IDENTITY_COMMAND, e.Command.Connection);
                e.Row[_KeyConstants.IMAGE_KEY] = (int)newIDCommand.ExecuteScalar();
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }

        /// <summary>
        /// Rows pass through the adapter, which sends each one to the insert, update or delete
        /// command according to its RowState.
        /// </summary>
        public int UpdateRecord(DataTable dataTable) {
            return EnvironmentAdapter.Update(dataTable);
        }

        public int UpdateRecord(params DataRow[] dataRows) {
            return EnvironmentAdapter.Update(dataRows);
        }

        /// <summary>
        /// Runs immediately and outside any adapter batch; the connection must already be open.
        /// Returns the count of deleted rows.
        /// </summary>
        public int DeleteRecord(int imageKey) {
            OleDbCommand _myCommand = new OleDbCommand(_KeyConstants.DELETE_IMAGE1, _DBConnection);
            _myCommand.Parameters.Add(new OleDbParameter(_KeyConstants.IMAGE_KEY1, imageKey));
            return _myCommand.ExecuteNonQuery();
        }
    }
}
