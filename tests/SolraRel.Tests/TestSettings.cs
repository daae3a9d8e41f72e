using Xunit;

// The windows of the program's tests draw through Mono's libgdiplus, whose font lookup
// (fontconfig) is not safe from two threads at once: a window shown by one test while another
// test's window draws on its own thread ends the test host. The tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
