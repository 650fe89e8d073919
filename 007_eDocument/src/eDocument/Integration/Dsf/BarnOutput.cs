/*
 * Lists the output choices for Dsf Barn data, counting from zero in declaration order.
 */
namespace eDocument.Integration.Dsf
{
    public enum BarnOutput
    {
        Barn,
        Fødselsdato,
        Etternavn,
        Fornavn,
        Mellomnavn,
        Adresse,
        Postnr,
        Poststed,
        Familie67,
        BarnFnr,
    }
}
