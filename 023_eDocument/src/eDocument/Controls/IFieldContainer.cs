/*
 * Contract for an object that holds Field objects and their resources. AddField returns nothing
 * while RemoveField returns a bool, and GetFields yields the held fields as an enumerable.
 */
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using eDocument.Controls.Calculation.ExpressionEvaluation;
using eDocument.DOM;
using eDocument.Core.Resources;

namespace eDocument.Controls
{
        /// <summary>
        /// Represents something that contains <see cref="Field"/>s
        /// </summary>
        public interface IFieldContainer : IResourceContainer
        {
            bool ContainsField(Field field);
            IEnumerable<Field> GetFields();
            void AddField(Field field);
            bool RemoveField(Field field);
        }
}
