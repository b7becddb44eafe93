using Xunit;

// The tests change the working folder, which the connection string depends on.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
