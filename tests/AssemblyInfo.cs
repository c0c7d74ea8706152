// The tests share the attached game stand-in, the program's settings and its files: they run one
// at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
