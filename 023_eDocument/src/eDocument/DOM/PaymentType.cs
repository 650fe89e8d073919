namespace eDocument.DOM
{
    /// <summary>
    /// Whether payment is only reserved or also withdrawn.
    /// </summary>
    public enum PaymentType
    {
        /// <summary>
        /// Payment type with only reservation.
        /// </summary>
        Authorize,
        /// <summary>
        /// Payment type with reservation and also direct payment withdrawal.
        /// </summary>
        Capture
    }
}
