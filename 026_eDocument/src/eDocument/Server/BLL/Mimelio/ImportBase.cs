using System.Text;

namespace eDocument.Server.BLL.Mimelio
{
	/// <summary>
	/// ImportBase is the base class for the Import classes
	/// </summary>
	public abstract class ImportBase
	{
		/// <summary>
		/// Counters start at zero for each instance and are incremented by subclasses, so a new
		/// instance gives fresh counts for each run.
		/// </summary>
		protected int updated;
		protected int deleted;
		protected int created;
		protected StringBuilder warnings;

		public int Updated {get{return updated;}}
		public int Deleted {get{return deleted;}}
		public int Created {get{return created;}}
		public StringBuilder Warnings {get{return warnings;}}

		public ImportBase()
		{
			updated = 0;
			deleted = 0;
			created = 0;
			warnings = new StringBuilder();
		}
	}
}
