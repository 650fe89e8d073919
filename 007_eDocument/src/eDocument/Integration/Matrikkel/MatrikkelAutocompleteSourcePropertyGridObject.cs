using eDocument.Controls;

namespace eDocument.Integration.Matrikkel
{
    /// <summary>
    /// Designer settings of the property register's address suggestions. The source has none of
    /// its own: the address, user and password come from the customer's settings when it runs.
    /// </summary>
    public class MatrikkelAutocompleteSourcePropertyGridObject : AutocompleteSourcePropertyGridObject<MatrikkelAutocomplete>
    {
    }
}
