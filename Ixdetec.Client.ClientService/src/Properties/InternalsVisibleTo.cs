using System.Runtime.CompilerServices;

// The data and web services are internal to the app; the tests reach them directly.
[assembly: InternalsVisibleTo("Ixdetec.Tests")]
