// Stands in for the ORM's data store: where objects are read from and written to, and whether it
// may create the schema it lacks.
using System;

namespace DevExpress.Xpo.DB {
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }

    public interface IDataStore {
        AutoCreateOption AutoCreateOption { get; }
    }

    // Makes a store from a connection string; what the store holds on to is handed back to be
    // disposed of when the connection ends.
    public delegate IDataStore DataStoreCreationFromStringDelegate(string connectionString, AutoCreateOption autoCreateOption, out IDisposable[] objectsToDisposeOnDisconnect);
}
