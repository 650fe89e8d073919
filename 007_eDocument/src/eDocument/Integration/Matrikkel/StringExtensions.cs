namespace eDocument.Integration.Matrikkel
{
    /// <summary>
    /// The string checks the register jobs call on a value (value.IsNullOrEmpty()), as
    /// string.IsNullOrEmpty and string.IsNullOrWhiteSpace.
    /// </summary>
    internal static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);
    }
}
