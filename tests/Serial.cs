// The stand-in engine is static: tests run one at a time, each from Engine.Reset().
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
