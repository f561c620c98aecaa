// Stands in for the ORM's connection-string helper: reads one part of a "name=value;..." string.
using System.Data.Common;

namespace DevExpress.Xpo.DB.Helpers {
    public static class ConnectionStringParser {
        // The part's value, or an empty string when the connection string has no such part.
        public static string GetPartByName(string connectionString, string partName) {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object value;
            return builder.TryGetValue(partName, out value) ? (string)value : string.Empty;
        }
    }
}
