// The API's start (001's Global and WebApiApplication) reaches the library's internal AutofacFacade,
// Reflector and ApiState members, as when they were one application.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("eDocument.Api")]
