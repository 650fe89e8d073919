/*
 * Holds shared retention defaults and the numeric codes for admin-user log actions.
 */
#region

#endregion

namespace eDocument.Core.Web
{
    #region

    #endregion

    public static class Constants
    {
        #region other

        /// <summary>
        /// 43200 minutes is 30 days, so this is 129600 minutes (90 days).
        /// </summary>
        public static int DefaultDeleteSavedInstancesAfterMinutes = 43200 * 3; //3 måneder
        /// <summary>
        /// 3 × 24 × 60 gives 4320 minutes.
        /// </summary>
        public static int DefaultDeleteSubmittedInstancesAfterMinutes = 3*24*60; //3 dager
        #endregion

        public enum AdminuserLogActionTypes
        {
            Login = 0,
            UserRoleChanges = 1,
            OrganizationChanges = 2,
            ProcessChanges = 3,
            DownloadFormData = 4
        }
    }
}
