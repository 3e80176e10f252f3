using Xunit;

// The platform stand-in, the settings and the environment are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
