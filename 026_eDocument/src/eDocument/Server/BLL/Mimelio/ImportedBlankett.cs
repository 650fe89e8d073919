/*
 * Business-layer wrapper over the DAL ImportedBlankett class that records which Mimelio blanketts
 * have been imported. Each method creates its own DAL object, so no state is kept between calls.
 * Lookups go by local blankett ID or by Mimelio GUID.
 */
using System;
using eDocument.Server.Model;
using eDocument.Server.DAL;

namespace eDocument.Server.BLL.Mimelio
{
	internal class ImportedBlankett
	{
		public void Update( eDocumentDataSet ds )
		{
            eDocument.Server.DAL.ImportedBlankett dal = new eDocument.Server.DAL.ImportedBlankett();
			dal.Update( ds );
		}

		public eDocumentDataSet GetAll()
		{
            eDocument.Server.DAL.ImportedBlankett dal = new eDocument.Server.DAL.ImportedBlankett();
			return dal.GetAll();
		}

        public eDocumentDataSet.ImportedBlankettRow GetByBlankettID( long blankettID )
		{
            eDocument.Server.DAL.ImportedBlankett dal = new eDocument.Server.DAL.ImportedBlankett();
            return dal.GetByBlankettID( blankettID );
		}

        public eDocumentDataSet.ImportedBlankettRow GetByMimelioBlankettID( Guid mimelioBlankettID )
		{
            eDocument.Server.DAL.ImportedBlankett dal = new eDocument.Server.DAL.ImportedBlankett();
            return dal.GetByMimelioBlankettID( mimelioBlankettID );
		}
        
        /// <summary>
        /// A null row from GetByMimelioBlankettID means not imported; any non-null row counts as
        /// imported.
        /// </summary>
        public bool IsImported( Guid mimelioBlankettID )
		{
            eDocumentDataSet.ImportedBlankettRow row = GetByMimelioBlankettID( mimelioBlankettID );
			return row != null;
		}
	}
}
