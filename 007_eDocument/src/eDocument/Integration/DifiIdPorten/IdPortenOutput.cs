/*
 * Lists the ID-porten values offered as outputs, counting from zero in declaration order.
 */
namespace eDocument.Integration.DifiIdPorten
{
    public enum IdPortenOutput
    {
        SocialSecurityNumber,
        DateOfBirth,
        Mobile,
        EMail,
    }
}
