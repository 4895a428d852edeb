using Xunit;

// The game's services are process-wide singletons driven by one frame loop: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
