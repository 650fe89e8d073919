using System;
using System.Data;

namespace eDocument.Server.DAL.Indexing
{
    /// <summary>
    /// Writes the indexed field values of submitted instances (table eDocumentInstanceSearchData), which the
    /// view SearchResultListItem joins to their instances for the content search. A new row without an id
    /// gets one here.
    /// </summary>
    public class eDocumentInstanceSearchData : BaseComponent
    {
        public void Update(IndexingDataSet ds)
        {
            foreach (IndexingDataSet.eDocumentInstanceSearchDataRow row in ds.eDocumentInstanceSearchData)
            {
                if (row.RowState == DataRowState.Added && row.IsNull("eDocumentInstanceSearchDataID"))
                    row.eDocumentInstanceSearchDataID = Guid.NewGuid();
            }
            Update(ds, "eDocumentInstanceSearchData");
        }
    }
}
