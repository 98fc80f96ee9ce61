// MachineArchive and DeserializeData are static: tests that set them must not run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
