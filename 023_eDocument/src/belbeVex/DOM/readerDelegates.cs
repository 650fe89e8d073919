using belbeVex.Core.Model;
using belbeVex.DOM;

namespace belbeVex.DOM
{
	/// <summary>
	/// Callback for each page group read.
	/// </summary>
	public delegate void ReadSectionGroup (SectionGroup section);
}
