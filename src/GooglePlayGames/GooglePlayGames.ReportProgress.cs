using System;

namespace GooglePlayGames {

/// <summary>
/// Delegate to report progress on an ongoing unlock or increment operation.
/// The progress must be a double between 0.0f and 1.0f.  The callback must
/// then resturn whether to continue with the job by invoking the boolean
/// callback passed in.
/// </summary>
internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

}
