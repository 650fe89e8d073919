/*
 * A row identificator with an ID, a settable Name, an emptiness test and an initial-state setter;
 * IComparable lets rows be sorted.
 */
using eDocument.Core.Model;
using System;

namespace eDocument.Controls
{
        public interface IRowInstance : IFieldIdentificator, IComparable
        {
            string RowInstanceID { get; }
            string Name { get; set; }
            bool IsEmpty(ICoreModel model);
            void SetInitialState(ICoreModel model);
        }
}
