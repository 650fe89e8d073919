namespace eDocument.Controls
{
    /// <summary>
    /// IndexKey is typically verified for uniqueness within one document.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property,
        AllowMultiple = false, Inherited = true)]
    public sealed class IndexKeyAttribute : System.Attribute
    {
        public IndexKeyAttribute()
        {
        }
    }
}
