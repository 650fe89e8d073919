namespace eDocument.Integration.MinId
{
    /// <summary>
    /// What the MinID prefill can put in a field: the social security number MinID hands on in an
    /// HTTP header (or the session), the only data it has.
    /// </summary>
    public enum MinIdPrefillData
    {
        SocialSecurityNumber
    }
}
