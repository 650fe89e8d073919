using eDocument.DOM;

namespace eDocument.Core.Dsl
{
    /// <summary>
    /// Receives form, page and field writes in document order; Form exposes the resulting priroRo.
    /// </summary>
    public interface IFormWriter
    {
        void WriteForm(string name);
        void WriteForm(string name, string caption);
        void WritePage(string name);
        void WritePage(string name, string caption);
        void WriteField(string type, string name);
        void WriteField(string type, string name, string caption);
        priroRo Form { get; }
    }
}
