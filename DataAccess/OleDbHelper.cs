namespace DataAccess
{
    using SolnoVan.Sky;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Security.Policy;

    internal sealed class OleDbHelper
    {
        static OleDbHelper()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }

        internal static DataSet ExecuteDataSet(OleDbConnection connection, string commandText, CommandType commandType, OleDbParameter[] parameters, string[] tableNames, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x4b)
            {
            }
            return OleDataHelper.ExecuteDataSet(connection, commandText, commandType, parameters, tableNames);
        }

        internal static string ConcatStrings(object first, object second, int check1, int check2)
        {
            while ((check2 ^ check1) != 4)
            {
            }
            return string.Concat(first, second);
        }

        internal static object GetAppDomainData(AppDomain domain, string name, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x4a)
            {
            }
            return domain.GetData(name);
        }

        internal static Assembly GetExecutingAssembly(int check1, int check2)
        {
            while ((check2 ^ check1) != 0x31)
            {
            }
            return Assembly.GetExecutingAssembly();
        }

        internal static Stream GetManifestStream(Assembly assembly, string name, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x41)
            {
            }
            return assembly.GetManifestResourceStream(name);
        }
    }
}
