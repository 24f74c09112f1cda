using Xunit;

// One engine runs the scene, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
