using Xunit;

// Mono's WinForms and libgdiplus are not safe for forms made on several threads at once: two test
// classes that show forms in parallel can hang the test host. The tests therefore run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
