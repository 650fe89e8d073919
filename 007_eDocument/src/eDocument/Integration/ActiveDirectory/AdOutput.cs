/*
 * Lists the Active Directory values that an AD prefill can write into form fields;
 * AdPropertyGridObject offers them as output choices through its OutputFieldEditor.
 */
namespace eDocument.Integration.ActiveDirectory
{
    /// <summary>
    /// Values are implicit and count from zero in declaration order, so inserting a member shifts
    /// every later number.
    /// </summary>
    public enum AdOutput
    {
        EmailAddress,
        VoiceTelephoneNumber,
        IdentityNameWithDomainName,
        EmployeeId,
        GivenName,
        MiddleName,
        Surname,
        DisplayName,
        DistinguishedName,
        UserPrincipalName,
        IdentityName,
        Telephonenumber,
        Office,
        Department,
        Title,
        Extensionattribute1,
        Extensionattribute2,
        Extensionattribute3,
        Extensionattribute4,
        Extensionattribute5,
        Extensionattribute6,
        Extensionattribute7,
        Extensionattribute8,
        Extensionattribute9,
        Extensionattribute10,
        Extensionattribute11,
        Mobile,
    }
}
