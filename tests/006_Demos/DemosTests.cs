using System;
using System.Linq;
using System.Threading;
using DevExpress.ExpressApp.Demos;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Xunit;

namespace Tests.Framework.Demos {
    public class InMemoryDataStoreProviderTests {
        [Fact]
        public void RegisteredOnceFromSeveralThreadsAndStoresShareOneDataSet() {
            using(Barrier barrier = new Barrier(8)) {
                Thread[] threads = Enumerable.Range(0, 8).Select(i => new Thread(() => {
                    barrier.SignalAndWait();
                    InMemoryDataStoreProvider.Register();
                })).ToArray();
                foreach(Thread thread in threads) thread.Start();
                foreach(Thread thread in threads) thread.Join();
            }
            IDisposable[] toDispose;
            DataSetDataStore first = (DataSetDataStore)XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataSet", AutoCreateOption.DatabaseAndSchema, out toDispose);
            DataSetDataStore second = (DataSetDataStore)XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataSet", AutoCreateOption.SchemaAlreadyExists, out toDispose);
            Assert.NotSame(first, second);
            Assert.Same(first.Data, second.Data);
            Assert.Equal(AutoCreateOption.SchemaAlreadyExists, second.AutoCreateOption);
            Assert.Empty(toDispose);
        }
    }

    public class LongOperationTests {
        static LongOperation Run(LongOperation operation, object argument = null) {
            operation.Start(argument);
            operation.WaitForCompletion();
            return operation;
        }

        [Fact]
        public void RunsToCompletionWithItsArgument() {
            object seen = null;
            LongOperation operation = Run(new LongOperation((op, argument) => seen = argument), 42);
            Assert.Equal(42, seen);
            Assert.Equal(LongOperationStatus.Completed, operation.Status);
            Assert.Equal(LongOperationResult.Completed, operation.Result);
        }

        [Fact]
        public void CancelIsSeenByTheOperationAndEndsItCancelled() {
            using(ManualResetEventSlim started = new ManualResetEventSlim()) {
                LongOperation operation = new LongOperation(op => {
                    started.Set();
                    while(!op.CancellationPending) Thread.Sleep(5);
                });
                operation.Start();
                started.Wait();
                operation.Cancel();
                operation.WaitForCompletion();
                Assert.Equal(LongOperationStatus.Cancelled, operation.Status);
                Assert.Equal(LongOperationResult.Cancelled, operation.Result);
            }
        }

        [Fact]
        public void AnExceptionEndsItInError() {
            InvalidOperationException error = new InvalidOperationException();
            LongOperation operation = Run(new LongOperation(op => { throw error; }));
            Assert.Equal(LongOperationStatus.Error, operation.Status);
            Assert.Equal(LongOperationResult.Error, operation.Result);
            Assert.Same(error, operation.Exception);
        }
    }
}
