// The tests create WinForms windows and run stand-in processes; libgdiplus under Mono is not safe
// for text layout from several threads at once, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
