// The engine stand-in's frame loop, Time and the Lua helpers are static, as in the engine: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
