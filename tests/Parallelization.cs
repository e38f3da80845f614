// Tests change process-wide state (the working folder, which decides where the client's relative
// DB\ folder lies under Mono; the signed-in user; ServiceConfigs.xml), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
