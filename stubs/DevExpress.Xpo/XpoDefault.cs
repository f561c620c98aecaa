// Stands in for the ORM's default entry point: makes a data store from a connection string whose
// "XpoProvider" part names a registered data-store provider.
using System;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;

namespace DevExpress.Xpo {
    public static class XpoDefault {
        const string XpoProviderTypeParameterName = "XpoProvider";
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect) {
            string providerName = ConnectionStringParser.GetPartByName(connectionString, XpoProviderTypeParameterName);
            return DataStoreBase.FindProvider(providerName)(connectionString, autoCreateOption, out objectsToDisposeOnDisconnect);
        }
    }
}
