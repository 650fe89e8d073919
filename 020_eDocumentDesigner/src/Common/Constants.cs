/*
 * Holds application-wide constant values; the private constructor prevents creating instances of
 * the class.
 */
namespace eDocument.Designer.Common
{
    public class Constants
    {
        #region Constants
        public const string APPLICATION_NAME = "eDocument Designer";
        #endregion

        #region Private functions
        private Constants()
        {

        }
        #endregion
    }
}
