namespace eDocument.Core.PropertyLayer
{
    /// <summary>
    /// Named by the PropertyLayer aspects on executables (value transfers): their layered
    /// properties are stored per layer like any other.
    /// </summary>
    public sealed class ExecutablePropertyLayerLength
    {
    }
}
