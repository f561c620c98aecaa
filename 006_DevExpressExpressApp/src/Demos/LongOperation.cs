using System;
using System.Threading;

namespace DevExpress.ExpressApp.Demos {
	/// <summary>
	/// NotCompleted is the first member and so the default value.
	/// </summary>
	public enum LongOperationResult { NotCompleted, Completed, Error, Cancelled, Terminated }
	/// <summary>
	/// Each terminal result has matching in-progress and error states, for example Cancelling,
	/// CancellingError, Cancelled.
	/// </summary>
	public enum LongOperationStatus { NotStarted, InProgress, Completed, Error, Cancelling, CancellingError, Cancelled, Terminating, TerminatingError, Terminated }
	/// <summary>
	/// Represents the method that performs an operation in LongOperation.
	/// </summary>
	public delegate void LongOperationDelegate(LongOperation longOperation);
	/// <summary>
	/// Represents the method that performs an operation in LongOperation.
	/// It's an alternative to the  <see cref="LongOperationDelegate">LongOperationDelegate</see>.
	/// </summary>
	public delegate void LongOperationParametrizedDelegate(LongOperation longOperation, Object argument);
	/// <summary>
	/// Runs its delegate on a thread of its own and reports how far it got. Cancel asks the delegate
	/// to stop (it reads CancellationPending and returns); Terminate aborts the thread.
	/// </summary>
	public class LongOperation {
		private readonly LongOperationDelegate operation;
		private readonly LongOperationParametrizedDelegate parametrizedOperation;
		private readonly object locker = new object();
		private LongOperationStatus status;
		private Thread thread;
		public LongOperation(LongOperationDelegate operation) {
			this.operation = operation;
		}
		public LongOperation(LongOperationParametrizedDelegate operation) {
			this.parametrizedOperation = operation;
		}
		public LongOperationStatus Status {
			get { lock(locker) { return status; } }
		}
		public LongOperationResult Result {
			get {
				switch(Status) {
					case LongOperationStatus.Completed: return LongOperationResult.Completed;
					case LongOperationStatus.Cancelled: return LongOperationResult.Cancelled;
					case LongOperationStatus.Terminated: return LongOperationResult.Terminated;
					case LongOperationStatus.Error:
					case LongOperationStatus.CancellingError:
					case LongOperationStatus.TerminatingError: return LongOperationResult.Error;
					default: return LongOperationResult.NotCompleted;
				}
			}
		}
		/// <summary>
		/// What the delegate threw, when it ended in an error.
		/// </summary>
		public Exception Exception { get; private set; }
		public bool CancellationPending {
			get { return Status == LongOperationStatus.Cancelling; }
		}
		public void Start() {
			Start(null);
		}
		/// <summary>
		/// The argument is handed to a LongOperationParametrizedDelegate.
		/// </summary>
		public void Start(Object argument) {
			lock(locker) { status = LongOperationStatus.InProgress; }
			thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Start(argument);
		}
		public void Cancel() {
			lock(locker) {
				if(status == LongOperationStatus.InProgress) status = LongOperationStatus.Cancelling;
			}
		}
		public void Terminate() {
			lock(locker) {
				if(status != LongOperationStatus.InProgress && status != LongOperationStatus.Cancelling) return;
				status = LongOperationStatus.Terminating;
			}
			thread.Abort();
		}
		public void WaitForCompletion() {
			thread.Join();
		}
		private void Run(Object argument) {
			Exception error = null;
			try {
				try {
					if(parametrizedOperation != null) parametrizedOperation(this, argument);
					else operation(this);
				} catch(ThreadAbortException) {
					throw;
				} catch(Exception e) {
					error = e;
				}
			} finally {
				// A thread abort waits for this block, so the final status is always set.
				lock(locker) {
					Exception = error;
					if(status == LongOperationStatus.Cancelling) status = error == null ? LongOperationStatus.Cancelled : LongOperationStatus.CancellingError;
					else if(status == LongOperationStatus.Terminating) status = error == null ? LongOperationStatus.Terminated : LongOperationStatus.TerminatingError;
					else status = error == null ? LongOperationStatus.Completed : LongOperationStatus.Error;
				}
			}
		}
	}
}
