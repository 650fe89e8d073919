namespace eDocument.Core.Dsl
{
    /// <summary>
    /// The keywords of the form DSL, per culture (resources eDocument.Core.Dsl.Terminals).
    /// </summary>
    internal static class Terminals
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("eDocument.Core.Dsl.Terminals", typeof(Terminals).Assembly);
                return resourceMan;
            }
        }
    }
}
