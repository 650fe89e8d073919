/*
 * Maps each non-empty row of either a data grid or a panel onto a new destination object. A mapper
 * is bound to exactly one source container through its constructor, and that choice steers both
 * Execute and AddMapping. AddMapping checks each field against that container when the mapping is
 * added, and only then passes it to the base mapper. Execute walks the container's row instances
 * and returns a fully built list, one destination object per row, each filled by the base mapper's
 * per-row Execute.
 */
using eDocument.Controls;
using eDocument.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Maps values from document model grid to a collection of destination objects.
    /// </summary>
    /// <typeparam name="TDestination">Type of destination objects.</typeparam>
    public class ListMapper<TDestination> : Mapper<TDestination> where TDestination : class, new()
    {
        /// <summary>
        /// Exactly one of these is set, by whichever constructor was used; the other stays null and
        /// decides which branch Execute and AddMapping take.
        /// </summary>
        private readonly DataGrid _grid;
        private readonly Panel _panel;

        public ListMapper(DataGrid grid)
        {
            this._grid = grid;
        }

        public ListMapper(Panel panel)
        {
            this._panel = panel;
        }

        /// <summary>
        /// Maps values from grid to a collection of destination objects.
        /// </summary>
        /// <param name="model">The source document model.</param>
        /// <returns>Collection of destination objects.</returns>
        public IEnumerable<TDestination> Execute(ICoreModel model)
        {
            // Passed as null, so row instances are requested without a field identificator.
            IFieldIdentificator identificator = null;
            // The grid takes precedence, and the panel is used otherwise. Rows reported empty are
            // skipped, and each remaining row fills its own fresh TDestination. ToList builds the
            // list at call time, so the mapping runs once rather than on every enumeration.
            if (_grid != null)
                return _grid
                    .GetRowInstances(model, identificator, true)
                    .Where(row => !row.IsEmpty(model))
                    .Select(row => Execute(model, new TDestination(), row))
                    .ToList();
            else
                return _panel
                .GetPanelRowInstances(model, identificator, true)
                .Where(row => !row.IsEmpty(model))
                .Select(row => Execute(model, new TDestination(), row))
                .ToList();
        }

        /// <summary>
        /// Adds mapping for field property from the document model grid to the destination object. This method is extended to check if grid contains specified field.
        /// </summary>
        /// <typeparam name="TPropertyType">The type of field and the type of destination property.</typeparam>        
        /// <param name="field">The field to map data from.</param>
        /// <param name="destinationMember">The destination member to map field value to.</param>
        /// <param name="function">Transformation function.</param>
        /// <exception cref="ArgumentNullException">The field was not specified.</exception>
        /// <exception cref="ArgumentException">The field is not contained by the grid or panel.</exception>
        protected override Mapper<TDestination> AddMapping<TPropertyType>(Field field, Expression<Func<TDestination, TPropertyType>> destinationMember, Func<ICoreModel, IFieldIdentificator, object> function, bool inner, object defaultValue)
        {
            // A null field is rejected before any container check.
            if (field == null)
                throw new ArgumentNullException("field");

            // A field outside the bound container is rejected here, when the mapping is added.
            if (_grid != null)
                if (!_grid.ContainsField(field))
                    throw new ArgumentException(string.Format("Cannot add mapping for field {1} because it is not contained by grid {0}.", _grid, field));

            if (_panel != null)
                if (!_panel.ContainsField(field))
                    throw new ArgumentException(string.Format("Cannot add mapping for field {1} because it is not contained by panel {0}.", _panel, field));

            // The mapping reaches the base mapper only after these checks pass, and its result is
            // returned unchanged.
            return base.AddMapping<TPropertyType>(field, destinationMember, function, inner, defaultValue);
        }
    }
}
