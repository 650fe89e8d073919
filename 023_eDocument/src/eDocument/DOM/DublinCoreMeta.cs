/*
 * Serializable bag of Dublin Core metadata for a form, held as plain properties with no
 * validation. LosSubject is the only property that does work on access: it creates an empty
 * LosSubject on first read. Date is nullable, so an unset date stays null.
 */
using System;

namespace eDocument.DOM
{
	/// <summary>
	/// DublinCoreMeta er anbefalt metdata felter
	/// </summary>
	[System.Serializable]
	public class DublinCoreMeta
	{
		private string subject;
		private LosSubject losSubject;
		private string description;
		private string publisher;
		private string contributor;
		/// <summary>
		/// Null means no date has been set.
		/// </summary>
		private DateTime? date;
		private string type;
		private string format;
		private string identifier;
		private string source;
		private string language;
		private string relation;
		private string coverage;
		private string rights;

		public DublinCoreMeta()
		{
		}

		/// <summary>
		/// Tagged with the localization key "Subject"; Description carries the same attribute with
		/// its own key.
		/// </summary>
		[Core.Resources.Localizable("Subject")]
		public string Subject
		{
			get { return subject; }
			set { subject = value; }
		}

		public LosSubject LosSubject
		{
			// Never returns null: a missing value, including one set to null, becomes a new empty
			// LosSubject on the next read.
			get
			{
				if(losSubject == null)
				{
					losSubject = new LosSubject();
				}
				return losSubject;
			}
			set { losSubject = value; }
		}

		[Core.Resources.Localizable("Description")]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string Publisher
		{
			get { return publisher; }
			set { publisher = value; }
		}

		public string Contributor
		{
			get { return contributor; }
			set { contributor = value; }
		}

		public DateTime? Date
		{
			get { return date; }
			set { date = value; }
		}

		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		public string Format
		{
			get { return format; }
			set { format = value; }
		}

		public string Identifier
		{
			get { return identifier; }
			set { identifier = value; }
		}

		public string Source
		{
			get { return source; }
			set { source = value; }
		}

		public string Language
		{
			get { return language; }
			set { language = value; }
		}

		public string Relation
		{
			get { return relation; }
			set { relation = value; }
		}

		public string Coverage
		{
			get { return coverage; }
			set { coverage = value; }
		}

		public string Rights
		{
			get { return rights; }
			set { rights = value; }
		}
	}
}
