/*
 * Saves and deletes award rows through one OLE DB connection that the caller supplies. The
 * adapter, with its insert, update and delete commands, is built on first use and reused. Every
 * table, column and SQL text comes from DecodeString, which builds each string once and caches it
 * in a static array. After each insert, a handler reads a value back and writes it into the row's
 * key column.
 */
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Reflection;

namespace SolnoVan.Data
{
	public class AwardOleDbData
	{
		/// <summary>
		/// Supplied by the caller and never opened or closed here, so it must be open before any
		/// save or delete runs.
		/// </summary>
		private OleDbConnection connection;

		private OleDbDataAdapter adapter;

		/// <summary>
		/// Scratch fields used while the commands are built; when InitAdapter finishes they hold
		/// the delete command and its parameter.
		/// </summary>
		private OleDbCommand command;

		private OleDbParameter parameter;

		private static readonly char[] decodeKey;

		private static readonly string[] decodedStrings;

		static AwardOleDbData()
		{
			byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
			decodeKey = new char[token.Length];
			for (int i = 0; i < token.Length; i++)
			{
				int value = token[i] & 255;
				// Shift binds tighter than XOR, so each char is value ^ (value << 4); a token byte
				// of 1 gives 1 ^ 16 = 17.
				decodeKey[i] = (char)(value ^ value << 4);
			}
			// One cache slot for each index DecodeString can reach; an index outside 0 to 170
			// throws.
			decodedStrings = new string[171];
		}

		public AwardOleDbData(OleDbConnection connection)
		{
			this.connection = connection;
		}

		private OleDbDataAdapter Adapter
		{
			get
			{
				if (this.adapter == null)
				{
					InitAdapter();
				}
				return this.adapter;
			}
		}

		private void InitAdapter()
		{
			this.adapter = new OleDbDataAdapter();
			DataTableMapping dataTableMapping = new DataTableMapping();
			dataTableMapping.SourceTable = DecodeString(1304539646);
			dataTableMapping.DataSetTable = DecodeString(1304539594);
			dataTableMapping.ColumnMappings.Add(DecodeString(1304539595), DecodeString(1304539595));
			dataTableMapping.ColumnMappings.Add(DecodeString(1304539630), DecodeString(1304539630));
			dataTableMapping.ColumnMappings.Add(DecodeString(1304539592), DecodeString(1304539592));
			dataTableMapping.ColumnMappings.Add(DecodeString(1304539593), DecodeString(1304539593));
			dataTableMapping.ColumnMappings.Add(DecodeString(1304539590), DecodeString(1304539590));
			// The adapter field is already set at this point, so the getter returns it and does
			// not call InitAdapter again.
			this.Adapter.TableMappings.Add(dataTableMapping);
			this.command = new OleDbCommand(DecodeString(1304539591), connection);
			this.command.CommandType = CommandType.Text;
			// OLE DB binds "?" markers by position, so the parameters are added in the same order
			// as they appear in the command text.
			this.command.Parameters.Add(DecodeString(1304539630), OleDbType.Integer, 0, DecodeString(1304539630));
			this.command.Parameters.Add(DecodeString(1304539592), OleDbType.VarWChar, 0, DecodeString(1304539592));
			this.command.Parameters.Add(DecodeString(1304539593), OleDbType.VarWChar, 0, DecodeString(1304539593));
			this.command.Parameters.Add(DecodeString(1304539590), OleDbType.Date, 0, DecodeString(1304539590));
			this.adapter.InsertCommand = this.command;
			this.command = new OleDbCommand(DecodeString(1304539588), connection);
			this.command.CommandType = CommandType.Text;
			this.command.Parameters.Add(DecodeString(1304539630), OleDbType.Integer, 0, DecodeString(1304539630));
			this.command.Parameters.Add(DecodeString(1304539592), OleDbType.VarWChar, 0, DecodeString(1304539592));
			this.command.Parameters.Add(DecodeString(1304539593), OleDbType.VarWChar, 0, DecodeString(1304539593));
			this.command.Parameters.Add(DecodeString(1304539590), OleDbType.Date, 0, DecodeString(1304539590));
			this.parameter = this.command.Parameters.Add(DecodeString(1304539589), OleDbType.Integer, 0, DecodeString(1304539595));
			// The row's original key value is bound, so the update finds the stored row even if
			// its key has been edited since loading.
			this.parameter.SourceVersion = DataRowVersion.Original;
			this.adapter.UpdateCommand = this.command;
			this.command = new OleDbCommand(DecodeString(1304539586), connection);
			this.command.CommandType = CommandType.Text;
			this.parameter = this.command.Parameters.Add(DecodeString(1304539589), OleDbType.Integer, 0, DecodeString(1304539595));
			this.parameter.SourceVersion = DataRowVersion.Original;
			this.adapter.DeleteCommand = this.command;
			this.adapter.RowUpdated += new OleDbRowUpdatedEventHandler(AwardOleDbData.OnRowUpdated);
		}

		protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{
			if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue)
			{
				OleDbCommand selectCommand = new OleDbCommand(DecodeString(1304539634), e.Command.Connection);
				// Runs on the insert's own connection and writes the returned value into the key
				// column; a result that is not an int makes the cast throw.
				e.Row[DecodeString(1304539595)] = (int)selectCommand.ExecuteScalar();
				e.Status = UpdateStatus.SkipCurrentRow;
			}
		}

		public int UpdateRecord(DataTable dataTable)
		{
			return this.Adapter.Update(dataTable);
		}

		public int UpdateRecord(params DataRow[] dataRows)
		{
			return this.Adapter.Update(dataRows);
		}

		public int DeleteRecord(int awardKey)
		{
			// Runs directly on the connection and bypasses the adapter, so OnRowUpdated is not
			// raised; it returns the number of rows affected.
			OleDbCommand oleDbCommand = new OleDbCommand(DecodeString(1304539587), connection);
			oleDbCommand.Parameters.Add(new OleDbParameter(DecodeString(1304539584), (object)awardKey));
			return oleDbCommand.ExecuteNonQuery();
		}

		internal static string DecodeString(int id)
		{
			// The XOR with the base value gives the cache index; 1304539646 itself gives index 0.
			int index = id ^ 1304539646;
			string result = decodedStrings[index];
			if (result == null)
			{
				string encoded = GetEncodedString(index);
				char[] chars = new char[encoded.Length];
				for (int i = 0; i < encoded.Length; i++)
				{
					// Each character is XORed with a key character chosen by its position plus id,
					// wrapping around the key's length.
					chars[i] = (char)(ushort)(encoded[i] ^ decodeKey[(i + id) % decodeKey.Length]);
				}
				result = new string(chars);
				decodedStrings[index] = result;
			}
			return result;
		}

		/// <summary>
		/// A hidden string of the data classes; none is held here, so every one is empty.
		/// </summary>
		internal static string GetString(int id)
		{
			return string.Empty;
		}

		private static string GetEncodedString(int index)
		{
			switch (index)
			{
				case 0:
					return "«ʾһթí";
				case 3:
					return "ٻ\u009EʲҼ";
				case 5:
					return "ɝʰف\u009A";
				case 24:
					return "¦ʺҸշ";
				case 67:
					return "Áɝʌٰ\u00ADʋӹՌÆɇʐؕ¤ʋҼըøɿʺ٨ß˷҂Ջéɾʺ٨Ö˿ҏՄÄɆʚ٦ß˷ӦԬ";
				case 77:
					return "ɐʰٛ\u0099ʶҾ";
				case 85:
					return "Ƀʷٚ\u0091ʺ";
				case 111:
					return "Ռåɲʸِ";
				// Any index without a case decodes to an empty string, which is still cached.
				default:
					return "";
			}
		}
	}
}
