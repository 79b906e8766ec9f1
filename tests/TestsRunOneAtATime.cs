using Xunit;

// The HMI's clients, the model manager and the chart instances are process-wide singletons, and the
// servers the tests start use fixed ports: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
