using Xunit;

// WinForms 창은 한 번에 하나의 테스트만 다룬다
[assembly: CollectionBehavior(DisableTestParallelization = true)]
