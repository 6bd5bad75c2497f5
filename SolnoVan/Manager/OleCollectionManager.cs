/*
 * Reads and writes an OLE DB amulet-collection database through OleDataHelper. Every public
 * instance method opens its own connection from the string given to the constructor, runs one
 * query or a short sequence of queries, and closes the connection when its using block ends. The
 * lookup lists load whole key tables into DataTables with fixed names, and GetModelCtg reshapes
 * the category list. GetAmulet returns an empty table schema that callers fill and pass to
 * UpdateRecord, which inserts the rows and returns a keyed copy. The static helpers do their work
 * only when key1 XOR key2 equals the value each one expects.
 */
using System;
using System.Collections.Generic;
using SolnoVan.Sky;
using System.Data;
using System.Data.OleDb;
using SolnoVan.Data;
using SolnoVan.Helper;
using SolnoVan.Manager;
using System.Resources;


using System.IO.Compression;
namespace SolnoVan.Manager
{
  public  class OleCollectionManager
    {

        /// <summary>
        /// Holds only the connection string, so separate calls share no open connection.
        /// </summary>
        private string connStr;


        public OleCollectionManager(string connStr)
        {
            this.connStr = connStr;
        }


    /// <summary>
    /// Returns the raw scalar. GetAmuletLastKey later unboxes it with an (int) cast, which needs
    /// the provider to return Count(*) as an Int32.
    /// </summary>
    public  object GetAmuletCount() 
    {
        using( OleDbConnection conn = new OleDbConnection(connStr)) 
        {
            conn.Open();

            string sql = "SELECT Count(*) FROM tb_Amulet_Key";
            object objAmuletCount = OleDataHelper.ExecuteScalar(conn, sql, CommandType.Text, new OleDbParameter[] { });
            return objAmuletCount;
        }
    }

     /// <summary>
     /// Steps down the key column one key per pass, starting from the highest. It stops when no
     /// smaller key is left or when j, which grows by 15 a pass, passes the row count. The result
     /// is one below the last key read.
     /// </summary>
     public object GetAmuletLastKey() 
     {
         using( OleDbConnection conn = new OleDbConnection(connStr)) 
         {
             conn.Open();

             int rowcount;
             int firstKey = 0;
               
             object objAmuletCount;
             objAmuletCount = GetAmuletCount();

             DataSet ds= null;

             int j = 0;
             int amuletkeyMax = int.MaxValue;
             string  sql = string.Empty;

             // Each pass asks for the largest key below amuletkeyMax, then lowers amuletkeyMax to
             // that key, so the next pass reads the key just below it.
             while(true) 
             {
                 sql = "SELECT TOP 1 AmuletKey FROM tb_Amulet_Key where AmuletKey < @AmuletKey ORDER BY AmuletKey DESC";

                 ds = OleDataHelper.ExecuteDataSet(conn, sql, CommandType.Text, new OleDbParameter[] { new OleDbParameter("@AmuletKey",amuletkeyMax) } , new String[] { "CollectionInfo" });

                 // On an empty table the first pass finds nothing, firstKey stays 0 and the method
                 // returns -1.
                 if (ds.Tables["CollectionInfo"].Rows.Count <= 0)
                     break;

                 firstKey = Convert.ToInt32(ds.Tables["CollectionInfo"].Rows[0]["AmuletKey"]);

                 rowcount = Convert.ToInt32(ds.Tables["CollectionInfo"].Rows[ds.Tables["CollectionInfo"].Rows.Count-1]["AmuletKey"]);

                 amuletkeyMax = rowcount;

                 j += 15;
                
                 if (j > (int)objAmuletCount)
                   break;
             }

            // Trace with keys 1 to 40 and count 40: the passes read 40, 39 and 38 while j goes 15,
            // 30, 45. Since 45 > 40 the loop stops and the method returns 37.
            return (firstKey - 1);
         }
     }

       /// <summary>
       /// Builds one filtered query over tb_Amulet_Key. A key of 0 or below adds no condition for
       /// that field. Each condition that is used is passed through OleAmuletManager.JoinStrings,
       /// and the rows come back in a table named "CollectionInfo".
       /// </summary>
       public DataSet GetRecord(int ajarnKey,int provinceKey,int categoryKey,int materialKey,int status,bool isColOrdCode)
       {
           DataSet ds = null;

          using(OleDbConnection conn = new OleDbConnection(connStr)) 
           {
               conn.Open();
                     
               // OleDb binds parameters by position, so each parameter is added right after its
               // condition and in the same order.
               List<OleDbParameter> param = new List<OleDbParameter>();

               string sql = "SELECT * FROM tb_Amulet_Key";

               if (ajarnKey > 0) 
               {
                   sql = OleAmuletManager.JoinStrings(sql, "AjarnKey = @AjarnKey");
                   param.Add(new OleDbParameter("@AjarnKey",ajarnKey));
               }

               if (provinceKey > 0) 
               {
                   sql = OleAmuletManager.JoinStrings(sql, "ProvinceKey = @ProvinceKey");
                   param.Add(new OleDbParameter("@ProvinceKey",provinceKey));
               }

               if (categoryKey > 0) 
               {
                   sql = OleAmuletManager.JoinStrings(sql, "CategoryKey = @CategoryKey");
                   param.Add(new OleDbParameter("@CategoryKey",categoryKey));
               }

               if (materialKey > 0) 
               {
                   sql = OleAmuletManager.JoinStrings(sql,"MaterialKey = @MaterialKey");
                   param.Add(new OleDbParameter("@MaterialKey",materialKey));
               }

               // A status of 1 keeps rows whose CollStatus is not 'Sell', and 2 keeps only 'Sell'
               // rows. Any other value adds no status condition.
               if (status == 1)
               {
                   sql = OleAmuletManager.JoinStrings(sql, "CollStatus <> 'Sell'");
               }

               if (status == 2)
               {
                   sql = OleAmuletManager.JoinStrings(sql, "CollStatus = 'Sell'");
               }

               // The ColOrdCode condition is always added: true keeps rows with an empty
               // ColOrdCode, and false keeps rows with a non-empty one.
               if (isColOrdCode)
               {
                   sql = OleAmuletManager.JoinStrings(sql, "ColOrdCode = ''");
               }
               else
               {
                   sql = OleAmuletManager.JoinStrings(sql, "ColOrdCode <> ''");
               }

               ds = OleDataHelper.ExecuteDataSet(conn, sql,
                   CommandType.Text, param.ToArray(), new String[] { "CollectionInfo" });
           }

           return ds;
       }

      /// <summary>
      /// Each list method loads a whole key table with no filter. Callers read the result by its
      /// table name, as GetModelCtg does with "CategoryCollectionList".
      /// </summary>
      public DataSet GetAjarnCollectionList() 
      {
          DataSet ds = null;

          using(OleDbConnection conn = new OleDbConnection(connStr)) 
          {
              conn.Open();
              string sql = "SELECT * FROM tb_Ajarn_Key";  
              
              ds = OleDataHelper.ExecuteDataSet(conn, sql, CommandType.Text, new OleDbParameter[] { }, new String[] { "AjarnCollectionList" });            
          }
           return ds;
      }

      public DataSet GetProvinceCollectionList() 
      {             
          DataSet ds = null;
          using(OleDbConnection conn = new OleDbConnection(connStr)) 
          {
              conn.Open();
              string sql = "SELECT * FROM tb_Province_Key";              
              ds = OleDataHelper.ExecuteDataSet(conn, sql, CommandType.Text, new OleDbParameter[] { }, new String[] { "ProvinceCollectionList" });            
          }
          return ds;
      }

      public DataSet GetCategoryCollectionList() 
      {
          DataSet ds = null;
          using(OleDbConnection conn = new OleDbConnection(connStr)) 
          {
              conn.Open();
              string sql = "SELECT * FROM tb_Category_Key";

              ds = OleDataHelper.ExecuteDataSet(conn, sql, CommandType.Text, new OleDbParameter[] { }, new String[] { "CategoryCollectionList" });            
          }
          return ds;
      }

      public DataSet GetMaterialCollectionList()
      {
          DataSet ds = null;


          using (OleDbConnection conn = new OleDbConnection(connStr))
          {
              conn.Open();
              string sql = "SELECT * FROM tb_Material_Key";

              ds = OleDataHelper.ExecuteDataSet(conn, sql, CommandType.Text, new OleDbParameter[] { }, new String[] { "MaterialCollectionList" });
          }

          return ds;
      }

      /// <summary>
      /// A hidden string of the managers; none is held here, so every one is empty.
      /// </summary>
      internal static string DecodeString(int id)
      {
          return string.Empty;
      }

      /// <summary>
      /// Opens the connection only when key1 XOR key2 is 85, for example 80 and 5. For any other
      /// pair the call never returns.
      /// </summary>
      internal static void OpenConnection(OleDbConnection connection, int key1, int key2)
      {
          switch ((key2 ^ key1))
          {
              case 85:
                  connection.Open();
                  return;
              default:
                  while (true) { }
          }
      }

      /// <summary>
      /// Converts only when key1 XOR key2 is 108. Any other pair spins forever.
      /// </summary>
      internal static int ConvertToInt(object value, int key1, int key2)
      {
          switch ((key2 ^ key1))
          {
              case 108:
                  return Convert.ToInt32(value);
              default:
                  while (true) { }
          }
      }

      /// <summary>
      /// Reads one record by key into a table of the given name. A query that ends at its WHERE
      /// gets the key condition (keyName = ?) appended; an empty keyName reads without a key.
      /// </summary>
      internal static DataSet GetDataSet(string connStr, string sqlText, int key, string keyName, string tableName, int key1, int key2)
      {
          // Runs only when key1 XOR key2 is 35. keyName must not be null, because its Length is
          // read before anything else.
          switch ((key2 ^ key1))
          {
              case 35:
                  // The condition is appended only when the text has no '?' placeholder yet, so a
                  // query that already binds its key is left as it is.
                  if (keyName.Length > 0 && sqlText.IndexOf('?') < 0)
                      sqlText += keyName + "=?";
                  return OleManagerHelper.GetRecord(connStr, sqlText, (object)key, keyName, tableName);
              default:
                  while (true) { }
          }
      }

      /// <summary>
      /// Hands the table to the data object's UpdateRecord and returns its count, but only when
      /// key1 XOR key2 is 111.
      /// </summary>
      internal static int UpdateSaleCtgRecord(SaleCtgOleDbData data, DataTable table, int key1, int key2)
      {
          switch ((key2 ^ key1))
          {
              case 111:
                  return data.UpdateRecord(table);
              default:
                  while (true) { }
          }
      }

      /// <summary>
      /// The collection window's filter lists: Mod_Id, Mod_Nm and Sort_No of each model category.
      /// </summary>
      public DataSet GetModelCtg()
      {
          DataSet ds = new DataSet();
          DataTable table = ds.Tables.Add("ModelCtg");
          table.Columns.Add("Mod_Id", typeof(int));
          table.Columns.Add("Mod_Nm", typeof(string));
          table.Columns.Add("Sort_No", typeof(int));

          // All three columns come from CategoryKey. A category with key 7 becomes the row (7,
          // "7", 7), so Mod_Nm holds the key as text rather than a name.
          foreach (DataRow row in GetCategoryCollectionList().Tables["CategoryCollectionList"].Rows)
          {
              table.Rows.Add(new object[] { row["CategoryKey"], row["CategoryKey"].ToString(), row["CategoryKey"] });
          }
          return ds;
      }

      // The columns SaveAllConfirmDialog fills on each new "Amulet" row.
      private static readonly string[] amuletColumns = new string[] { "Code", "CategoryId", "MaterialId", "Name", "Temple",
          "DescriptionTh", "AjarnId", "ProvinceId", "ConditionId", "Year", "GenuineType", "BuyFrTrader", "BuyFrDate",
          "Weight", "Cost", "SalePrice", "SalePrice2", "Remark", "Note" };

      /// <summary>
      /// An empty "Amulet" table: the structure new records are built on.
      /// </summary>
      public DataSet GetAmulet()
      {
          DataSet ds = null;
          using (OleDbConnection conn = new OleDbConnection(connStr))
          {
              conn.Open();
              // The always-false condition returns no rows but still fills in the table's columns,
              // giving new rows the right structure.
              ds = OleDataHelper.ExecuteDataSet(conn, "SELECT * FROM Amulet WHERE 1 = 0", CommandType.Text, new OleDbParameter[] { }, new String[] { "Amulet" });
          }
          return ds;
      }

      public DataSet GetAmuletHistory()
      {
          DataSet ds = null;
          using (OleDbConnection conn = new OleDbConnection(connStr))
          {
              conn.Open();
              // Same empty-schema read for the history table, returned under the name
              // "AmuletHistory".
              ds = OleDataHelper.ExecuteDataSet(conn, "SELECT * FROM tbl_Embedding_History WHERE 1 = 0", CommandType.Text, new OleDbParameter[] { }, new String[] { "AmuletHistory" });
          }
          return ds;
      }

      /// <summary>
      /// The code offset places after the highest numeric code in the table: with codes up to 41,
      /// offset 0 gives "42" and offset 2 gives "44".
      /// </summary>
      public static string GetNextCode(string connStr, string tableName, int offset)
      {
          int last = 0;
          using (OleDbConnection conn = new OleDbConnection(connStr))
          {
              conn.Open();
              // The table name is placed straight into the SQL between brackets. Only the Code
              // column is read.
              DataSet ds = OleDataHelper.ExecuteDataSet(conn, "SELECT Code FROM [" + tableName + "]", CommandType.Text, new OleDbParameter[] { }, new String[] { tableName });
              foreach (DataRow row in ds.Tables[tableName].Rows)
              {
                  int number;
                  // Codes that do not parse as integers are skipped. With codes "A7" and "12",
                  // only 12 counts.
                  if (int.TryParse(row["Code"].ToString(), out number) && number > last)
                      last = number;
              }
          }
          // An empty table, or one with no numeric codes, leaves last at 0. Offset 0 then gives
          // "1".
          return (last + 1 + offset).ToString();
      }

      public bool IsDuplicateCode(string code)
      {
          using (OleDbConnection conn = new OleDbConnection(connStr))
          {
              conn.Open();
              // The single ? is bound by position to the one parameter, whatever its name.
              object count = OleDataHelper.ExecuteScalar(conn, "SELECT Count(*) FROM Amulet WHERE Code = ?", CommandType.Text, new OleDbParameter[] { new OleDbParameter("@Code", code) });
              return Convert.ToInt32(count) > 0;
          }
      }

      /// <summary>
      /// Inserts the added rows of the "Amulet" table and returns a copy in which each of them holds
      /// its new key in AmuletKey and SeqId. The caller's DataSet is not changed.
      /// </summary>
      public DataSet UpdateRecord(DataSet dasMain)
      {
          // All work is done on a copy, so the caller's rows keep their own RowState and values.
          DataSet result = dasMain.Copy();
          string[] marks = new string[amuletColumns.Length];
          for (int i = 0; i < marks.Length; i++)
              marks[i] = "?";
          // The INSERT lists the columns in amuletColumns order with one ? per column. The 19
          // parameters built below must follow that same order, and each name must be a column of
          // the "Amulet" DataTable, or row[...] throws.
          string sql = "INSERT INTO Amulet (" + String.Join(", ", amuletColumns) + ") VALUES (" + String.Join(", ", marks) + ")";

          using (OleDbConnection conn = new OleDbConnection(connStr))
          {
              conn.Open();
              foreach (DataRow row in result.Tables["Amulet"].Rows)
              {
                  // Only Added rows are inserted. Unchanged, Modified and Deleted rows are
                  // skipped, and the state check comes before any of their values are read.
                  if (row.RowState != DataRowState.Added)
                      continue;

                  OleDbParameter[] param = new OleDbParameter[amuletColumns.Length];
                  for (int i = 0; i < param.Length; i++)
                      param[i] = new OleDbParameter("@" + amuletColumns[i], row[amuletColumns[i]]);
                  OleDataHelper.ExecuteNonQuery(conn, sql, CommandType.Text, param);

                  // @@IDENTITY is read on the same open connection straight after the INSERT, so
                  // it gives the key of the row just inserted. SeqId is then set to that same key.
                  int key = Convert.ToInt32(OleDataHelper.ExecuteScalar(conn, "SELECT @@IDENTITY", CommandType.Text));
                  OleDataHelper.ExecuteNonQuery(conn, "UPDATE Amulet SET SeqId = ? WHERE AmuletKey = ?", CommandType.Text,
                      new OleDbParameter("@SeqId", key), new OleDbParameter("@AmuletKey", key));
                  row["AmuletKey"] = key;
                  row["SeqId"] = key;
              }
          }
          // Marks every row of the copy Unchanged. Passing the returned DataSet back in would
          // insert nothing.
          result.AcceptChanges();
          return result;
      }
    }
}
