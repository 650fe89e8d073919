/*
 * Business-layer pass-through to the DAL ImportedKommune class that tracks imported kommune rows
 * by string kommune ID or by consumer GUID. Each call creates a new DAL object, and nothing is
 * shared between calls.
 */
using System;
using eDocument.Server.Model;
using eDocument.Server.DAL;


namespace eDocument.Server.BLL.Mimelio
{
	internal class ImportedKommune
	{
		public void Update( eDocumentDataSet ds )
		{
            eDocument.Server.DAL.ImportedKommune dal = new eDocument.Server.DAL.ImportedKommune();
			dal.Update( ds );
		}

		public eDocumentDataSet GetAll()
		{
            eDocument.Server.DAL.ImportedKommune dal = new eDocument.Server.DAL.ImportedKommune();
			return dal.GetAll();
        }

        public eDocumentDataSet.ImportedKommuneRow GetByKommuneID(string kommuneID)
        {
            eDocument.Server.DAL.ImportedKommune dal = new eDocument.Server.DAL.ImportedKommune();
            return dal.GetByKommuneID(kommuneID);
        }

        public eDocumentDataSet.ImportedKommuneRow GetByConsumerID(Guid consumerID)
		{
            eDocument.Server.DAL.ImportedKommune dal = new eDocument.Server.DAL.ImportedKommune();
            return dal.GetByConsumerID(consumerID);
		}
        
        /// <summary>
        /// Returns true only when GetByConsumerID finds a row for the consumer; a null result means
        /// not imported.
        /// </summary>
        public bool IsImportedKommune( Guid consumerID )
		{
            eDocumentDataSet.ImportedKommuneRow row = GetByConsumerID( consumerID );
			return row != null;
		}
	}
}
