/*
 * Contract for containers of repeating rows of fields stored in a model, each row addressed by a
 * string ID and listed as a field identificator. AddRow takes an optional rowId and returns a
 * string. Both AddRow and GetRows default ensureInitialRows to true, and EnsureInitialRows is the
 * standalone form of that step.
 */
using System.Collections.Generic;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.Resources;

namespace eDocument.Controls
{
        public interface IRowContainer : IField, IFieldContainer, IeDocumentCoreObject
        {
            string AddRow(ICoreModel model, IFieldIdentificator containerIdentificator, string rowId = null, bool ensureInitialRows = true);
            bool DeleteRow(string rowId, ICoreModel model, IFieldIdentificator container);
            /// <summary>
            /// Unlike DeleteRow, this takes the model before the rowId.
            /// </summary>
            bool ContainsRow(ICoreModel model, string rowId, IFieldIdentificator containerIdentificator);
            bool IsRepeating { get; }
            IEnumerable<Field> Columns { get; }
            /// <summary>
            /// Nullable, so a container can leave the initial row count unset.
            /// </summary>
            int? InitialRows { get; set; }
            IEnumerable<IFieldIdentificator> GetRows(ICoreModel model, IFieldIdentificator containerIdentificator, bool ensureInitialRows = true);
            Field GetFieldWithName(string name);
            void EnsureInitialRows(ICoreModel coreModel, IFieldIdentificator containerIdentificator);
            IRowContainer GetParentContainer();
        }
}
