using Xunit;

// The Android stand-in is process-global (one phone, one UI thread), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
