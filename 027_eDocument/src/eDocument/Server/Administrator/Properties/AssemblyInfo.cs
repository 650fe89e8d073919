using System.Runtime.CompilerServices;

// The tests reach the pages' internal helpers (the field-relation controls' sorting).
[assembly: InternalsVisibleTo("eDocument.Tests")]
