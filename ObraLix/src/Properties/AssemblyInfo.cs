// The suite's test project calls the app's internal code directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Suite.Tests")]
