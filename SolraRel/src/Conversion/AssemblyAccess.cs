using System.Runtime.CompilerServices;

// The conversion classes are internal to the program; its tests run them directly.
[assembly: InternalsVisibleTo("SolraRel.Tests")]
