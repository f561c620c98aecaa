/*
 * Lets XPO open an in-memory store by provider type name. Register adds CreateProviderFromString
 * to XPO's provider table, and each store that factory builds wraps the same static DataSet, so
 * every connection shares its tables.
 */
using System;
using System.Data;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
namespace DevExpress.ExpressApp.Demos {
    public class InMemoryDataStoreProvider {
        public static IDataStore CreateProviderFromString(string connectionString, AutoCreateOption autoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect) {
            // The connection string is not read; autoCreateOption is passed through unchanged.
            IDataStore provider = new DataSetDataStore(dataSet, autoCreateOption);
            objectsToDisposeOnDisconnect = new IDisposable[0];
            return provider;
        }
        public const string XpoProviderTypeString = "InMemoryDataSet";
        private static object locker = new object();
        private static bool isInitialized = false;
        private static DataSet dataSet = new DataSet();
        public static void Register() {
            // The lock and flag make repeated or concurrent calls register only once.
            lock(locker) {
                if(!isInitialized) {
                    DataStoreBase.RegisterDataStoreProvider(XpoProviderTypeString, new DataStoreCreationFromStringDelegate(CreateProviderFromString));
                    isInitialized = true;
                }
            }
        }
    }
}
