/*
 * Saves trader rows from a DataTable to an OLE DB database and deletes traders by key. The first
 * access to _MyOleDbAdp builds one OleDbDataAdapter. Its insert, update and delete commands are
 * bound to this instance's connection, and every later call reuses it. After each successful
 * insert, the RowUpdated handler reads the new identity on the same connection and writes it into
 * the row's trader_key. DeleteRecord bypasses the adapter and runs its own command directly.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;

namespace SolnoVan.Data
{
    public  class TraderOleDbData
    {
        /// <summary>
        /// Each instance keeps the connection it was constructed with. Its adapter, commands and
        /// row-updated handler use that connection.
        /// </summary>
        OleDbConnection myConnection;
        /// <summary>
        /// Built once by MySqlDbAdp and then shared by both UpdateRecord overloads.
        /// </summary>
        OleDbDataAdapter myDbAdapter;
        /// <summary>
        /// Scratch field reused while building each of the three commands; after construction it
        /// holds the delete command.
        /// </summary>
        OleDbCommand myDbCommand;
        OleDbParameter myDbParameter;
        
        //构造函数
        public TraderOleDbData(System.Data.OleDb.OleDbConnection connection)
        {
            myConnection = connection;
        }

        //Private OleDbDataAdapter
        OleDbDataAdapter _MyOleDbAdp
        {
            get
            {
                // The first caller triggers construction; later calls get the same adapter, so the
                // commands and the RowUpdated handler are attached only once per instance.
                if (myDbAdapter==null) 
                     this.MySqlDbAdp();
                return myDbAdapter;
            }
        }


       
        //创建OleDbDataAdapter
        private void MySqlDbAdp()
        {	
            
            myDbAdapter = new OleDbDataAdapter();
            // Every column maps to the same name, so the mapping mainly links source table
            // tb_ke_trader to the DataSet table trader.
            DataTableMapping tableMapping = new DataTableMapping();
            tableMapping.SourceTable = "tb_ke_trader";
            tableMapping.DataSetTable = "trader";
            tableMapping.ColumnMappings.Add("trader_key", "trader_key");
            tableMapping.ColumnMappings.Add("trad_class", "trad_class");
            tableMapping.ColumnMappings.Add("trad_full_name", "trad_full_name");
            tableMapping.ColumnMappings.Add("trad_common_name", "trad_common_name");
            tableMapping.ColumnMappings.Add("owner", "owner");
            tableMapping.ColumnMappings.Add("affiliation", "affiliation");
            tableMapping.ColumnMappings.Add("address", "address");
            tableMapping.ColumnMappings.Add("business", "business");
            tableMapping.ColumnMappings.Add("tele1", "tele1");
            tableMapping.ColumnMappings.Add("email", "email");
            tableMapping.ColumnMappings.Add("memo", "memo");
            tableMapping.ColumnMappings.Add("certify_dt_td", "certify_dt_td");
            myDbAdapter.TableMappings.Add(tableMapping);

            //设置INSERT命令
            myDbCommand = new OleDbCommand("INSERT INTO trader (trad_class,trad_full_name,trad_common_name,owner,affiliation,address,business,tele1,email,memo,certify_dt_td) VALUES (?,?,?,?,?,?,?,?,?,?,?)", myConnection);
            myDbCommand.CommandType = System.Data.CommandType.Text;

            // OLE DB binds ? placeholders by position, not by name, so these parameters must stay
            // in the same order as the INSERT column list. Size 0 lets the size come from the
            // value, which is read from the named source column of the row being saved.
            myDbCommand.Parameters.Add("trad_class", System.Data.OleDb.OleDbType.VarWChar, 0, "trad_class");
            myDbCommand.Parameters.Add("trad_full_name", System.Data.OleDb.OleDbType.VarWChar, 0, "trad_full_name");
            myDbCommand.Parameters.Add("trad_common_name", System.Data.OleDb.OleDbType.VarWChar, 0, "trad_common_name");
            myDbCommand.Parameters.Add("owner", System.Data.OleDb.OleDbType.VarWChar, 0, "owner");
            myDbCommand.Parameters.Add("affiliation", System.Data.OleDb.OleDbType.Integer, 0, "affiliation");
            myDbCommand.Parameters.Add("address", System.Data.OleDb.OleDbType.VarWChar, 0, "address");
            myDbCommand.Parameters.Add("business", System.Data.OleDb.OleDbType.Integer, 0, "business");
            myDbCommand.Parameters.Add("tele1", System.Data.OleDb.OleDbType.VarWChar, 0, "tele1");
            myDbCommand.Parameters.Add("email", System.Data.OleDb.OleDbType.VarWChar, 0, "email");
            myDbCommand.Parameters.Add("memo", System.Data.OleDb.OleDbType.LongVarWChar, 0, "memo");
            myDbCommand.Parameters.Add("certify_dt_td", OleDbType.Boolean, 0, "certify_dt_td");
            myDbAdapter.InsertCommand = myDbCommand;
            
            //设置UPDATE命令
            myDbCommand = new OleDbCommand("UPDATE trader SET trad_class = ?,trad_full_name = ?,trad_common_name = ?,owner = ?,affiliation = ?,address = ?,business = ?,tele1 = ?,email = ?,memo = ?,certify_dt_td = ? WHERE (trader_key = ?)", myConnection);
            myDbCommand.CommandType = System.Data.CommandType.Text;
           
            // Same positional order as the SET list; the key parameter has to be added last to
            // match the WHERE placeholder.
            myDbCommand.Parameters.Add("trad_class", System.Data.OleDb.OleDbType.VarWChar, 0, "trad_class");
            myDbCommand.Parameters.Add("trad_full_name", System.Data.OleDb.OleDbType.VarWChar, 0, "trad_full_name");
            myDbCommand.Parameters.Add("trad_common_name", System.Data.OleDb.OleDbType.VarWChar, 0, "trad_common_name");
            myDbCommand.Parameters.Add("owner", System.Data.OleDb.OleDbType.VarWChar, 0, "owner");
            myDbCommand.Parameters.Add("affiliation", System.Data.OleDb.OleDbType.Integer, 0, "affiliation");
            myDbCommand.Parameters.Add("address", System.Data.OleDb.OleDbType.VarWChar, 0, "address");
            myDbCommand.Parameters.Add("business", System.Data.OleDb.OleDbType.Integer, 0, "business");
            myDbCommand.Parameters.Add("tele1", System.Data.OleDb.OleDbType.VarWChar, 0, "tele1");
            myDbCommand.Parameters.Add("email", System.Data.OleDb.OleDbType.VarWChar, 0, "email");
            myDbCommand.Parameters.Add("memo", System.Data.OleDb.OleDbType.LongVarWChar, 0, "memo");
            myDbCommand.Parameters.Add("certify_dt_td", OleDbType.Boolean, 0, "certify_dt_td");

            myDbParameter = myDbCommand.Parameters.Add("@Original_trader_key", System.Data.OleDb.OleDbType.Integer, 0, "trader_key");
            // Takes the key as it was loaded, so the stored record is updated even if trader_key
            // was edited in the DataTable.
            myDbParameter.SourceVersion = DataRowVersion.Original;
            myDbAdapter.UpdateCommand = myDbCommand;


            //设置DELETE命令
            myDbCommand = new OleDbCommand("DELETE FROM trader WHERE (trader_key = ?)", myConnection);
            myDbCommand.CommandType = CommandType.Text;
                        
            myDbParameter = myDbCommand.Parameters.Add("@Original_trader_key", System.Data.OleDb.OleDbType.Integer, 0, "trader_key");
            // A deleted row has no current version, so the key can only be read from its original
            // version.
            myDbParameter.SourceVersion = DataRowVersion.Original;
            myDbAdapter.DeleteCommand = myDbCommand;
            //事件设置
            myDbAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
        }
        
    
        protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
        {
            OleDbCommand cmdNewID;
            if (e.StatementType == System.Data.StatementType.Insert && e.Status == UpdateStatus.Continue)
            {
                cmdNewID = new OleDbCommand("SELECT @@IDENTITY", e.Command.Connection);
                // The cast expects the provider to return the identity as a boxed int. Storing it
                // lets later updates or deletes of this row reach the new record.
                e.Row["trader_key"] = (int)cmdNewID.ExecuteScalar();
                // Tells the adapter to skip its remaining processing for this row.
                e.Status = UpdateStatus.SkipCurrentRow;
            }
        }
        /// <summary>
        ///Update DataTable
        /// </summary>
        public int UpdateRecord(DataTable dataTable)
        {
          // Sends each added, modified or deleted row through the matching command and returns the
          // count of rows updated. The adapter opens a closed connection itself and closes it
          // afterwards.
          return _MyOleDbAdp.Update(dataTable);
        }

        public int UpdateRecord(params DataRow[] dataRows)
        {
            // Processes only the given rows, each according to its RowState.
            return _MyOleDbAdp.Update(dataRows);
        }

        //按商家代码删除商家信息
        public int DeleteRecord(int traderKey)
        {
            // This runs outside the adapter, so the connection must already be open. It returns 0
            // when no trader has that key.
            OleDbCommand cmd = new OleDbCommand("DELETE FROM trader WHERE (trader_key = ?)", myConnection);
            cmd.Parameters.Add(new OleDbParameter("@Original_trader_key", traderKey));
            return cmd.ExecuteNonQuery();
        }
    }
}
