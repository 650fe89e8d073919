namespace eDocument.Fotoware
{
    /// <summary>
    /// Token endpoint reply; the property names match the OAuth JSON fields, so their casing must
    /// stay.
    /// </summary>
    public class UserTokenResponse : FotowareResult
    {
        public UserTokenResponse()
        {
        }

        public string access_token { get; set; }
        //The expires_in is the remaining lifetime of the access token in seconds.
        public string expires_in { get; set; }
        //The refresch token will be used to get a new access token 
        public string refresh_token { get; set; }
        public string token_type { get; set; }
    }
}
