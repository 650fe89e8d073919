/*
 * Gives typed access to the ImportedBlankett table: all rows, or one row by BlankettID or by
 * MimelioBlankettID.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ImportedBlankett for the business layer and the services.
    /// </summary>
    public class ImportedBlankett : BaseComponent
    {
        private const string Select = "SELECT ImportedBlankettID, BlankettID, MimelioBlankettID, ImportedOn FROM [ImportedBlankett]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ImportedBlankett");
        }

        public eDocumentDataSet GetAll()
        {
            return Fill("ImportedBlankett", Select);
        }

        public eDocumentDataSet.ImportedBlankettRow GetByBlankettID(long blankettID)
        {
            // BlankettID is a long, unlike the Guid keys, and is passed as a long parameter.
            return FillRow<eDocumentDataSet.ImportedBlankettRow>("ImportedBlankett", Select + " WHERE BlankettID = @blankettID", P("@blankettID", blankettID));
        }

        public eDocumentDataSet.ImportedBlankettRow GetByMimelioBlankettID(Guid mimelioBlankettID)
        {
            // Looks the row up by its Guid key instead.
            return FillRow<eDocumentDataSet.ImportedBlankettRow>("ImportedBlankett", Select + " WHERE MimelioBlankettID = @mimelioBlankettID", P("@mimelioBlankettID", mimelioBlankettID));
        }
    }
}
