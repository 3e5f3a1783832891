using Xunit;

// The engine stand-in is one global scene: tests that run it must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
