using Xunit;

// Windows Forms and the program's static project data are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
