/*
 * Binary content tagged with a culture name, with a check that both are usable.
 */
namespace eDocument.Server.Model
{
    using System.Globalization;
    using Core.Resources;

    public class Resource : IResource
    {
        public byte[] Binary { get; set; }

        public string Culture { get; set; }

        /// <summary>
        /// Checks run in order and the first failure is returned: culture missing, culture name
        /// rejected by the CultureInfo constructor, culture equal to the invariant culture, then
        /// binary null or empty. For example, a valid culture with a zero-length array fails only
        /// the last check. Success carries an empty message.
        /// </summary>
        public ValidateResult Validate()
        {
            if (string.IsNullOrEmpty(Culture))
            {
                return new ValidateResult(false, "Resource.Culture cannot be null or empty string.");
            }

            CultureInfo newCulture;
            try
            {
                newCulture = new CultureInfo(Culture);
            }
            catch (System.Exception)
            {
                return new ValidateResult(false, "Resource.Culture is not a valid culture: " + Culture);
            }

            if (newCulture.Equals(CultureInfo.InvariantCulture))
            {
                return new ValidateResult(false, "Resource.Culture cannot be InvariantCulture.");
            }

            if (Binary == null || (Binary != null && Binary.Length == 0))
            {
                return new ValidateResult(false, "Resource.Binary cannot be null or empty array.");
            }

            return new ValidateResult(true, string.Empty);
        }
    }
}
