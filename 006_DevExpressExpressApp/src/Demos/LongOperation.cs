using System;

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
}
