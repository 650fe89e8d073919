namespace eDocument.Viewer.Model.Context
{
    /// <summary>
    /// Handles the access to HttpSessionState object related to the current HttpSessionState.
    /// </summary>
    internal sealed class SessionWrapper : ISessionWrapper
    {
        #region ISessionWrapper Members

        public object this[string key]
        {
            get { return System.Web.HttpContext.Current.Session[key]; }
            set { System.Web.HttpContext.Current.Session[key] = value; }
        }

        #endregion
    }
}
