namespace eDocument.Integration.ePhorte
{
	/// <summary>
	/// One open job posting as StillingEksportHandler reads it from the archive and writes it out.
	/// </summary>
	public class Stilling
	{
		public string Id { get; set; }
		public string Beskrivelse { get; set; }
		public string Arbeidssted { get; set; }
		public string Storrelse { get; set; }
	}
}
