/*
 * Defines role markers as bracketed strings, and ALL joins them into one string.
 */
#region

#endregion

namespace eDocument.Core.Web
{
    public static class UserRoles
    {
        #region Const

        public static string Super = "[super]";
        public static string Integration = "[integration]";
        public static string Designer = "[designer]";
        public static string Designer2 = "[designer2]";
        public static string Values = "[values]";
        public static string Vault = "[vault]";
        public static string Case = "[case]";
        /// <summary>
        /// Evaluated once at type initialization as
        /// "[super][vault][designer][designer2][integration][values][case]". Later changes to the
        /// other fields do not update it.
        /// </summary>
        public static string ALL = Super + Vault + Designer + Designer2 + Integration + Values + Case;


        #endregion Const
    }
}
