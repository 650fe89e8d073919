/*
 * Describes a process by its GUID, name, description and the GUIDs of its actions.
 */
namespace eDocument.Server.Model
{
    public class Process
    {
        public System.Guid ProcessID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public System.Guid[] Actions { get; set; }
    }
}
