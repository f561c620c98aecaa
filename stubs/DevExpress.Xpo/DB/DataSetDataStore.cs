// Stands in for the ORM's data store over an ADO.NET DataSet: the objects' tables live in the
// DataSet it is given.
using System.Data;

namespace DevExpress.Xpo.DB {
    public class DataSetDataStore : DataStoreBase {
        public DataSetDataStore(DataSet data, AutoCreateOption autoCreateOption) : base(autoCreateOption) {
            Data = data;
        }
        public DataSet Data { get; }
    }
}
