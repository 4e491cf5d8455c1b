using Xunit;

// The stand-ins hold the phone's state in statics that the tests set, so the tests run one at a
// time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
