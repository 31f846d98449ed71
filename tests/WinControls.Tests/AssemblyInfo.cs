using Xunit;

// The tests create Windows Forms controls, which Mono's Windows Forms does not allow on parallel threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
