/*
 * Reads and writes the "LocalDatabase" connection string in an application configuration file,
 * which is either the running executable's own file or one at a given path. Every value that is
 * read or saved is parsed and rewritten by OleDbConnectionStringBuilder, so callers always get and
 * store the builder's normalized form. A malformed string raises the builder's own exception. Both
 * save paths open a Configuration and hand it to Save, which replaces the entry and writes the
 * file. CheckConnectionString tests a string by actually opening an OLE DB connection with it.
 */
using System;
using System.Configuration;
using System.Data.OleDb;

namespace SolnoVan.Sky
{
	/// <summary>
	/// Utility class for client application configurations.
	/// </summary>
	public static class ClientConfiguration
	{
		/// <summary>Gets the connection string stored by the client.</summary>
		/// <returns>The connection string stored by the client.</returns>
		public static string GetConnectionString()
		{
			ConfigurationUserLevel configurationCascadeBehavior = ConfigurationUserLevel.None;
			// The file must contain an entry named LocalDatabase. The name indexer returns null
			// for a missing entry, so reading ConnectionString on it fails before any formatting
			// happens.
			return FormatConnectionString(ConfigurationManager.OpenExeConfiguration(configurationCascadeBehavior).ConnectionStrings.ConnectionStrings["LocalDatabase"].ConnectionString);
		}

		/// <summary>Gets the connection string stored by the client located at the specified path.</summary>
		/// <param name="fileName">The configuration file path to access.</param>
		/// <returns>The connection string stored by the client located at the specified path.</returns>
		public static string GetConnectionString(string fileName)
		{
			ExeConfigurationFileMap currentExeConfigMap = new ExeConfigurationFileMap();
			currentExeConfigMap.ExeConfigFilename = fileName;
			ConfigurationUserLevel configurationCascadeBehavior = ConfigurationUserLevel.None;
			// Mapping the given path as the exe configuration file makes the same LocalDatabase
			// lookup run against that file instead of the executable's own.
			return FormatConnectionString(ConfigurationManager.OpenMappedExeConfiguration(currentExeConfigMap, configurationCascadeBehavior).ConnectionStrings.ConnectionStrings["LocalDatabase"].ConnectionString);
		}

		/// <summary>Saves a connection string for the client to use.</summary>
		/// <param name="connectionString">The connection string to save.</param>
		public static void SaveConnectionString(string connectionString)
		{
			ConfigurationUserLevel configurationCascadeBehavior = ConfigurationUserLevel.None;
			// Writes into the running executable's own configuration file.
			Save(ConfigurationManager.OpenExeConfiguration(configurationCascadeBehavior), connectionString);
		}

		/// <summary>Saves a connection string located at the specified path.</summary>
		/// <param name="fileName">The configuration file path to store the connection string to.</param>
		/// <param name="connectionString">The connection string to save.</param>
		public static void SaveConnectionString(string fileName, string connectionString)
		{
			ExeConfigurationFileMap currentExeConfigMap = null;
			// A non-blank path is first filled with a copy of the executable's current
			// configuration. That way the mapped file exists and keeps its other sections before
			// the entry is replaced.
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				ConfigurationUserLevel configurationCascadeBehavior = ConfigurationUserLevel.None;
				ConfigurationManager.OpenExeConfiguration(configurationCascadeBehavior).SaveAs(fileName);
			}

			currentExeConfigMap = new ExeConfigurationFileMap();
			currentExeConfigMap.ExeConfigFilename = fileName;
			Save(ConfigurationManager.OpenMappedExeConfiguration(currentExeConfigMap, ConfigurationUserLevel.None), connectionString);
		}

		/// <summary>Rebuilds a connection string through a connection string builder.</summary>
		/// <param name="connectionString">The connection string to rebuild.</param>
		/// <returns>The rebuilt connection string.</returns>
		public static string DecryptConnectionString(string connectionString)
		{
			// This only parses and rewrites the string. The result carries the same keys and
			// values as the input, laid out in the builder's format.
			OleDbConnectionStringBuilder oleDbConnectionStringBuilder = new OleDbConnectionStringBuilder(connectionString);
			return oleDbConnectionStringBuilder.ToString();
		}

		/// <summary>Rebuilds a connection string through a connection string builder.</summary>
		/// <param name="connectionString">The connection string to rebuild.</param>
		/// <returns>The rebuilt connection string.</returns>
		public static string EncryptConnectionString(string connectionString)
		{
			// Does the same round trip as DecryptConnectionString. The result is the builder's
			// normalized text, not a transformed value.
			OleDbConnectionStringBuilder oleDbConnectionStringBuilder = new OleDbConnectionStringBuilder(connectionString);
			return oleDbConnectionStringBuilder.ToString();
		}

		private static string FormatConnectionString(string strValString)
		{
			OleDbConnectionStringBuilder oleDbConnectionStringBuilder = null;
			// Null, empty or whitespace values skip the builder and come back unchanged.
			if (!string.IsNullOrWhiteSpace(strValString))
			{
				oleDbConnectionStringBuilder = new OleDbConnectionStringBuilder(strValString);
				strValString = oleDbConnectionStringBuilder.ToString();
			}

			return strValString;
		}

		private static void Save(Configuration targetConfig, string connectionString)
		{
			ConnectionStringSettings connectionStringSettings = null;
			OleDbConnectionStringBuilder oleDbConnectionStringBuilder = new OleDbConnectionStringBuilder(connectionString);
			connectionStringSettings = new ConnectionStringSettings("LocalDatabase", oleDbConnectionStringBuilder.ToString());
			// Removing by name before adding leaves exactly one LocalDatabase entry, whether or
			// not one already existed.
			targetConfig.ConnectionStrings.ConnectionStrings.Remove("LocalDatabase");
			targetConfig.ConnectionStrings.ConnectionStrings.Add(connectionStringSettings);
			// Full mode writes every property of the configuration, not only the ones that
			// changed.
			targetConfig.Save(ConfigurationSaveMode.Full);
		}

		/// <summary>Checks the validity of a connection string.</summary>
		/// <param name="connectionString">The connection string to test.</param>
		/// <returns>An error message (or an empty string if the connection was successful).</returns>
		public static string CheckConnectionString(string connectionString)
		{
			string error = string.Empty;
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				try
				{
					// Any exception from opening becomes the returned message. Leaving the using
					// block disposes the connection, which closes it if it did open.
					connection.Open();
				}
				catch (Exception ex)
				{
					error = ex.Message;
				}
			}

			return error;
		}
	}
}
