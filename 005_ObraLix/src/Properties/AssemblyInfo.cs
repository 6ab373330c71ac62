// The suite's test project calls the jobs' internal code directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Suite.Tests")]
