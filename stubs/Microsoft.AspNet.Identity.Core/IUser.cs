// Stand-in for Microsoft.AspNet.Identity.Core: the user contract of an identity store.
namespace Microsoft.AspNet.Identity
{
    public interface IUser<out TKey>
    {
        TKey Id { get; }
        string UserName { get; set; }
    }

    public interface IUser : IUser<string>
    {
    }
}
