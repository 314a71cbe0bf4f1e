using Xunit;

// Mono's Windows Forms wants one UI thread, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
