namespace eDocument.Vault.Controllers
{
    /// <summary>
    /// The body of an answer that gives back the id of what a request created, as {"Id": …}.
    /// </summary>
    public sealed class CreatedId<T>
    {
        public CreatedId(T id)
        {
            Id = id;
        }

        public T Id { get; }
    }
}
