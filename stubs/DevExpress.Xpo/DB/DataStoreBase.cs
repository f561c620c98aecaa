// Stands in for the ORM's base of data stores and its registry of data-store providers: each
// provider name is registered once and names the method that makes its stores.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpo.DB {
    public abstract class DataStoreBase : IDataStore {
        static readonly Dictionary<string, DataStoreCreationFromStringDelegate> providers = new Dictionary<string, DataStoreCreationFromStringDelegate>();
        protected DataStoreBase(AutoCreateOption autoCreateOption) {
            AutoCreateOption = autoCreateOption;
        }
        public AutoCreateOption AutoCreateOption { get; }
        // Throws ArgumentException when the name is registered already.
        public static void RegisterDataStoreProvider(string providerName, DataStoreCreationFromStringDelegate createFromString) {
            lock(providers)
                providers.Add(providerName, createFromString);
        }
        internal static DataStoreCreationFromStringDelegate FindProvider(string providerName) {
            lock(providers) {
                DataStoreCreationFromStringDelegate createFromString;
                if(!providers.TryGetValue(providerName, out createFromString))
                    throw new ArgumentException("No data-store provider is registered as '" + providerName + "'.");
                return createFromString;
            }
        }
    }
}
