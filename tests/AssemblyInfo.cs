using Xunit;

// WinForms and the shared settings are process-wide: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
