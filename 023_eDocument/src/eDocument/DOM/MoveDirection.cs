namespace eDocument.DOM
{
    /// <summary>
    /// The direction in which the iterator is moved when calling MoveNext() or MovePrevious().
    /// </summary>
    public enum MoveDirection
    {
        /// <summary>
        /// Undefined means no move has yet been made.
        /// </summary>
        Undefined,
        Still,
        Backward,
        Forward
    }
}
