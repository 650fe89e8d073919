/*
 * Business-layer pass-through to the DAL ImportedEtat class that tracks imported etat rows by
 * local etat ID or by consumer GUID. Each call creates its own DAL object, and the class holds no
 * state.
 */
using System;
using eDocument.Server.Model;
using eDocument.Server.DAL;

namespace eDocument.Server.BLL.Mimelio
{
	internal class ImportedEtat
	{
		public void Update( eDocumentDataSet ds )
		{
            eDocument.Server.DAL.ImportedEtat dal = new eDocument.Server.DAL.ImportedEtat();
			dal.Update( ds );
		}

		public eDocumentDataSet GetAll()
		{
            eDocument.Server.DAL.ImportedEtat dal = new eDocument.Server.DAL.ImportedEtat();
			return dal.GetAll();
        }

        public eDocumentDataSet.ImportedEtatRow GetByEtatID(long etatID)
        {
            eDocument.Server.DAL.ImportedEtat dal = new eDocument.Server.DAL.ImportedEtat();
            return dal.GetByEtatID(etatID);
        }

        public eDocumentDataSet.ImportedEtatRow GetByConsumerID(Guid consumerID)
		{
            eDocument.Server.DAL.ImportedEtat dal = new eDocument.Server.DAL.ImportedEtat();
            return dal.GetByConsumerID(consumerID);
		}
        
        /// <summary>
        /// A consumer counts as an imported etat only when GetByConsumerID returns a non-null row.
        /// </summary>
        public bool IsImportedEtat( Guid consumerID )
		{
            eDocumentDataSet.ImportedEtatRow row = GetByConsumerID( consumerID );
			return row != null;
		}
	}
}
