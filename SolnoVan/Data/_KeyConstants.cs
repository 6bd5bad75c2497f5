/*
 * Every text is a compile-time constant, so callers get it inlined and nothing runs at load time.
 * The three tables share one shape: an identity key, a key parameter named Original_ plus the key
 * for the row's stored version, and INSERT, UPDATE and DELETE texts with OLE DB positional ?
 * markers. Because the markers bind by position, callers must add parameters in the order the
 * columns appear, with the key last in UPDATE.
 */
namespace SolnoVan.Data
{
    /// <summary>
    /// Table, column, parameter and SQL names shared by CountryOleDbData, LocationOleDbData and
    /// ImageOleDbData. The column names follow the managers that read the same tables
    /// (OleCountryManager: Country tt_id/tt_name/is_delete; OleMediaManager: TB_Media).
    /// </summary>
    internal static class _KeyConstants
    {
        internal const string ENV_LOCATION = "Table";
        internal const string IDENTITY_COMMAND = "SELECT @@IDENTITY";

        internal const string COUNTRY = "Country";
        internal const string COUNTRY_KEY = "tt_id";
        internal const string COUNTRY_KEY1 = "tt_id";
        internal const string COUNTRY_KEY_PARAM = "Original_tt_id";
        internal const string COUNTRY_NAME = "tt_name";
        internal const string COUNTRY_NOTE = "tt_note";
        internal const string COUNTRY_IS_ACTIVE = "is_delete";
        internal const string INSERT_COUNTRY = "INSERT INTO Country (tt_name, tt_note, is_delete) VALUES (?, ?, ?)";
        internal const string UPDATE_COUNTRY = "UPDATE Country SET tt_name = ?, tt_note = ?, is_delete = ? WHERE (tt_id = ?)";
        internal const string DELETE_COUNTRY = "DELETE FROM Country WHERE (tt_id = ?)";
        /// <summary>
        /// This holds the same text as DELETE_COUNTRY, but they are separate constants: editing one
        /// does not change the other.
        /// </summary>
        internal const string DELETE_COUNTRY1 = "DELETE FROM Country WHERE (tt_id = ?)";

        internal const string LOCATION = "Location";
        internal const string LOCATION_KEY = "tt_id";
        internal const string LOCATION_KEY1 = "tt_id";
        internal const string LOCATION_KEY_PARAM = "Original_tt_id";
        internal const string LOCATION_NAME = "tt_name";
        internal const string LOCATION_NOTE = "tt_note";
        internal const string LOCATION_IS_ACTIVE = "is_delete";
        internal const string INSERT_LOCATION = "INSERT INTO Location (tt_name, tt_note, is_delete) VALUES (?, ?, ?)";
        internal const string UPDATE_LOCATION = "UPDATE Location SET tt_name = ?, tt_note = ?, is_delete = ? WHERE (tt_id = ?)";
        internal const string DELETE_LOCATION = "DELETE FROM Location WHERE (tt_id = ?)";
        internal const string DELETE_LOCATION1 = "DELETE FROM Location WHERE (tt_id = ?)";

        internal const string IMAGE = "TB_Media";
        internal const string IMAGE_KEY = "MediaKey";
        internal const string IMAGE_KEY1 = "MediaKey";
        internal const string IMAGE_KEY_PARAM = "Original_MediaKey";
        internal const string IMAGE_ID = "AmuletKey";
        internal const string IMAGE_NAME = "FileName";
        internal const string IMAGE_IS_ACTIVE = "IsImageDefault";
        /// <summary>
        /// The INSERT leaves MediaKey out, so the database assigns it and callers read it back with
        /// IDENTITY_COMMAND.
        /// </summary>
        internal const string INSERT_IMAGE = "INSERT INTO TB_Media (AmuletKey, FileName, IsImageDefault) VALUES (?, ?, ?)";
        internal const string UPDATE_IMAGE = "UPDATE TB_Media SET AmuletKey = ?, FileName = ?, IsImageDefault = ? WHERE (MediaKey = ?)";
        internal const string DELETE_IMAGE = "DELETE FROM TB_Media WHERE (MediaKey = ?)";
        internal const string DELETE_IMAGE1 = "DELETE FROM TB_Media WHERE (MediaKey = ?)";
    }
}
