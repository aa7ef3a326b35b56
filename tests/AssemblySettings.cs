/*
 * Runs the tests one at a time: they share the registry, the environment, the search stand-in's
 * crawl scope and the dispatcher of their thread.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
