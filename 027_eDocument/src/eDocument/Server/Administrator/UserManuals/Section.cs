/*
 * Holds one section's title and body, its sequence number, and its group's id.
 */
using System;

namespace eDocument.Server.Administrator.UserManuals
{
	internal class Section
	{
		public Guid Id { get; set; }
		public string Title { get; set; }
		public string Body { get; set; }
		public int Sequence { get; set; }
		public Guid GroupId { get; set; }
	}
}
