using Xunit;

// The client keeps its connection in static state (Global.CurrentConnection), as the CRM client does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
