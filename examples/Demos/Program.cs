using System;
using System.Data;
using System.Threading;
using DevExpress.ExpressApp.Demos;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

// Does a demo application's part: registers the in-memory data-store provider, makes two stores
// from the connection string named on the command line and shows that they share one DataSet,
// then runs long operations to completion, to a cancel, to an error and to a terminate, printing
// their statuses.
//   mono DemosExample.exe "XpoProvider=InMemoryDataSet"
class Program {
    static int Main(string[] args) {
        string connectionString = args.Length > 0 ? args[0] : "XpoProvider=" + InMemoryDataStoreProvider.XpoProviderTypeString;
        InMemoryDataStoreProvider.Register();
        InMemoryDataStoreProvider.Register();
        IDisposable[] toDispose;
        DataSetDataStore first = (DataSetDataStore)XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.DatabaseAndSchema, out toDispose);
        DataSetDataStore second = (DataSetDataStore)XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.SchemaAlreadyExists, out toDispose);
        first.Data.Tables.Add("Contact");
        Console.WriteLine("Store made from \"{0}\": {1}, {2}", connectionString, first.GetType().Name, first.AutoCreateOption);
        Console.WriteLine("A second store sees the first one's tables: {0}", second.Data.Tables.Contains("Contact"));

        Report("Run to completion", new LongOperation(delegate(LongOperation operation, object argument) {
            Console.WriteLine("  counted to {0}", argument);
        }), null, 3);
        Report("Cancelled", new LongOperation(delegate(LongOperation operation) {
            while(!operation.CancellationPending) Thread.Sleep(10);
        }), operation => operation.Cancel(), null);
        Report("Throws", new LongOperation(delegate(LongOperation operation) {
            throw new InvalidOperationException("the operation failed");
        }), null, null);
        Report("Terminated", new LongOperation(delegate(LongOperation operation) {
            Thread.Sleep(Timeout.Infinite);
        }), operation => operation.Terminate(), null);
        return 0;
    }
    static void Report(string title, LongOperation operation, Action<LongOperation> interrupt, object argument) {
        Console.WriteLine("{0}:", title);
        operation.Start(argument);
        if(interrupt != null) {
            Thread.Sleep(50);
            interrupt(operation);
            Console.WriteLine("  {0}", operation.Status);
        }
        operation.WaitForCompletion();
        Console.WriteLine("  ended {0}, result {1}{2}", operation.Status, operation.Result,
            operation.Exception == null ? "" : ": " + operation.Exception.Message);
    }
}
