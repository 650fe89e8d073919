using System;
using eDocument.Server.Common;
using eDocument.Server.Model;
using eDocument.Server.BLL.Mimelio;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for Virksomhet.
	/// </summary>
	class Virksomhet
	{
		/// <summary>
		/// Returns Guid.Empty when not configured as Mimelio or when no ImportedKommune
		/// matches. Any error is rethrown with the original exception as its inner exception.
		/// </summary>
		public Guid GetConsumerID(string virksomhetsNummer)
		{
			try
			{
				Guid returnValue = Guid.Empty;
				if (ConfigurationSettings.Instance.IsMimelio)
				{
					ImportedKommune dbKommune = new ImportedKommune();
					eDocumentDataSet.ImportedKommuneRow kommuneRow = dbKommune.GetByKommuneID(virksomhetsNummer);
					if (kommuneRow != null)
					{
						returnValue = kommuneRow.ConsumerID;
					}
				}
				return returnValue;
			}
			catch(Exception exc)
			{
				throw new Exception("Error in eDocument.Server.BLL.Virksomhet.GetConsumer(...): " + exc.Message, exc);
			}
		}
	}
}
