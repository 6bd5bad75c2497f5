namespace DataAccess
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Policy;
    using System.Windows.Forms;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class ResourceStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;
        private static bool resolverRegistered;

        internal ResourceStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (IsSameReference(resourceMan, null, 485, 460))
                {
                    ResourceManager manager = new ResourceManager("DataAccess.ResourceStrings", SolnoVan.Windows.AppSession.GetAssembly(SolnoVan.Windows.AppSession.GetTypeFromHandle(typeof(ResourceStrings).TypeHandle, 143, 179), 813, 829));
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Assembly LoadEmbeddedAssembly(object sender, ResolveEventArgs args)
        {
            string resourceName = SolnoVan.Windows.StringCipher.LookupString(1752227525);
            string assemblyKey = resourceName;
            string namesKey = OleDbHelper.ConcatStrings(assemblyKey, '1', 6, 2);
            AppDomain domain = SolnoVan.Windows.AppSession.GetCurrentDomain(84, 83);
            Assembly loaded;
            Dictionary<string, string> names = (Dictionary<string, string>) OleDbHelper.GetAppDomainData(domain, namesKey, 420, 494);
            if (names == null)
            {
                names = new Dictionary<string, string>();
                SolnoVan.Windows.StringCipher.SetAppDomainData(domain, namesKey, names, 983, 936);
                Assembly executingAssembly = OleDbHelper.GetExecutingAssembly(401, 416);
                Stream manifestResourceStream = OleDbHelper.GetManifestStream(executingAssembly, resourceName, 897, 960);
                if (manifestResourceStream == null)
                {
                    return null;
                }
                byte[] data = new byte[GetStreamLength(manifestResourceStream, 549, 540) - 1];
                int key = SolnoVan.Windows.AppSession.ReadStreamByte(manifestResourceStream, 258, 316);
                SolnoVan.Windows.AppSession.ReadStream(manifestResourceStream, data, 0, data.Length, 301, 304);
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = (byte) ((data[i] ^ (i + key)) & 0xff);
                }
                MemoryStream output = new MemoryStream();
                DeflateStream inflater = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress, true);
                try
                {
                    byte[] buffer = new byte[0x400];
                    while (true)
                    {
                        int read;
                        read = SolnoVan.Windows.AppSession.ReadStream(inflater, buffer, 0, buffer.Length, 201, 215);
                        if (read <= 0)
                        {
                            break;
                        }
                        SolnoVan.Windows.AppSession.WriteStream(output, buffer, 0, read, 572, 599);
                    }
                }
                finally
                {
                    if (inflater != null)
                    {
                        ((IDisposable) inflater).Dispose();
                    }
                }
                loaded = SolnoVan.Windows.AppSession.LoadAssembly(SolnoVan.Windows.AppSession.ToByteArray(output, 938, 984), null, GetEvidence(executingAssembly, 528, 535), 756, 686);
                domain.SetData(assemblyKey, loaded);
                string[] resourceNames = loaded.GetManifestResourceNames();
                for (int index = 0; index < resourceNames.Length; index++)
                {
                    string name = resourceNames[index];
                    names[name] = name;
                }
            }
            else
            {
                loaded = (Assembly) domain.GetData(assemblyKey);
            }
            if (names.ContainsKey(args.Name))
            {
                return loaded;
            }
            return null;
        }

        static ResourceStrings()
        {
            RegisterResolver();
        }

        internal static SettingsBase SynchronizeSettings(SettingsBase settings, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x54)
            {
            }
            return SettingsBase.Synchronized(settings);
        }

        internal static void OpenConnection(DbConnection connection, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x54)
            {
            }
            connection.Open();
        }

        internal static int ExecuteNonQuery(OleDbConnection connection, string commandText, CommandType commandType, OleDbParameter[] parameters, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x4b)
            {
            }
            return SolnoVan.Sky.OleDataHelper.ExecuteNonQuery(connection, commandText, commandType, parameters);
        }

        internal static DataTableCollection GetTables(DataSet dataSet, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x52)
            {
            }
            return dataSet.Tables;
        }

        internal static DataRowCollection GetRows(DataTable table, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x4a)
            {
            }
            return table.Rows;
        }

        internal static int GetCount(InternalDataCollectionBase collection, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x60)
            {
            }
            return collection.Count;
        }

        internal static bool IsSameReference(object first, object second, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x29)
            {
            }
            return object.ReferenceEquals(first, second);
        }

        internal static long GetStreamLength(Stream stream, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x39)
            {
            }
            return stream.Length;
        }

        internal static Evidence GetEvidence(Assembly assembly, int check1, int check2)
        {
            while ((check2 ^ check1) != 7)
            {
            }
            return assembly.Evidence;
        }

        internal static void RegisterResolver()
        {
            if (!resolverRegistered)
            {
                lock (typeof(ResourceStrings))
                {
                    if (!resolverRegistered)
                    {
                        resolverRegistered = true;
                        AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(ResourceStrings.LoadEmbeddedAssembly);
                    }
                }
            }
        }

        internal static int GetLength(string text, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x1a)
            {
            }
            return text.Length;
        }

        internal static char GetCharAt(string text, int index, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x3e)
            {
            }
            return text[index];
        }
    }
}
