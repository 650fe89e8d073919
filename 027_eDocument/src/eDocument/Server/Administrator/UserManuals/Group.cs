/*
 * Holds a titled group of sections with a sequence number and a Guid id.
 */
using System;
using System.Collections.Generic;

namespace eDocument.Server.Administrator.UserManuals
{
	internal class Group
	{
		public Guid Id { get; set; }
		public string Title { get; set; }
		public int Sequence { get; set; }

		public List<Section> Sections { get; set; }
	}
}
