using Xunit;

// The game keeps process-wide state (the repository, the entitlement cache, the input players),
// so test classes run one after another.
[assembly: CollectionBehavior( DisableTestParallelization = true )]
