using Xunit;

// The program keeps its state in static classes (cMain, cGroup, cSetting ...), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
