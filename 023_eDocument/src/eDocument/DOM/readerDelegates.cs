/*
 * Delegate that reads one section group.
 */
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.DOM
{
	public delegate void ReadSectionGroup (SectionGroup section);
}
