namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// The process mode a synchronized subscription starts with (Subscription.ProcessMode), the value the
    /// older synchronization (TemplateRepositoryUtil) writes.
    /// </summary>
    internal static class ProcessModeType
    {
        public const int Manual = 0;
    }

    /// <summary>
    /// The validation modes a synchronized subscription starts with (Subscription.Forward/BackwardValidationMode),
    /// the value the older synchronization (TemplateRepositoryUtil) writes.
    /// </summary>
    internal static class ValidationModeType
    {
        public const int Required = 1;
    }
}
