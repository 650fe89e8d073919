using System.Linq;
using eDocument.Controls;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// A datagrid context where methods about columns and footers are available.
    /// Here you can add a column, and specify what the footer for a column should
    /// look like.
    /// </summary>
    public partial class DataGridContext : PageContext, IDataGridContext
    {
        /// <summary>
        /// The column made by the last AddColumn call, read back by Column&lt;T&gt;(out RowColumn).
        /// </summary>
        private RowColumn _column;

        internal DataGridContext(FormBuilder builder) : base(builder)
        {
        }

        /// <summary>
        /// Adds a column with a field
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="inField">The field context. You can supply null, which will cause a new field to be created using the <code>new()</code> constructor.</param>
        /// <param name="outField">The newly added field when the method returns.</param>
        private void AddColumn<T>(T inField, out T outField) where T : Field, new()
        {
            // A null field is replaced by a new T, which is how the default(T) overloads create
            // their fields.
            if (inField == null) inField = new T();

            outField = inField;

            // The column field never goes through AddField. It gets no tab index and does not
            // become CurrentField, so the grid stays current for further Column calls.
            inField.FormBuilder = Builder;

            _column = new RowColumn
            {
                Field = inField
            };

            // Requires the current field to be a DataGrid; otherwise this cast throws
            // InvalidCastException.
            var dataGrid = (DataGrid)Builder.CurrentField;

            _column.ParentRowTemplate = dataGrid.RowTemplate;

            dataGrid.RowTemplate.AddRowColumn(_column);

            // add this for TextBox, SimpleText etc to be added to the page.
            inField.Parent = Builder.CurrentField.Parent;
        }

        /// <summary>
        /// Adds a column with an input field, or maps the column to an existing input field.
        /// </summary>
        /// <typeparam name="T">The type of field the column has.</typeparam>
        /// <param name="name">
        /// The name of the column. If the form was mounted, and there was a column with this name,
        /// the column will be maped to the existing field.
        /// </param>
        /// <param name="inField">The field to add.</param>
        /// <param name="outField">The input field itself.</param>
        private IDataGridContext AddColumnInput<T>(string name, T inField, out T outField) where T : Field, INameable, new()
        {
            // Without a mount, the name doubles as the caption. In a mounted form the column is
            // looked up by field name in CurrentDataGrid's row template. A found field is returned
            // as is, without MountField, and inField is ignored.
            if (!Builder.IsMounted)
            {
                AddColumn(inField, out outField);
                outField.Name = name;
                outField.Caption = name;
                Builder.MountField(outField, outField.Name);
            }
            else
            {
                // Names compare with ordinal equality, and a column field that is not INameable
                // never matches. A match of another type makes the cast below throw.
                var column = Builder.CurrentDataGrid.RowTemplate.RowColumns.FirstOrDefault(c => (c.Field as INameable)?.Name == name);
                if (column != null)
                    outField = (T)(column.Field);
                else
                {
                    // Read mode rejects a missing column. ReadWrite adds it the same way as the
                    // unmounted branch.
                    if (Builder.Mode == FormBuilder.MountMode.Read)
                        throw new System.ArgumentException($"You tried to map a field that doesn't exist in the mounted form, and MountMode is Read: '{name}'");

                    AddColumn(inField, out outField);
                    outField.Name = name;
                    outField.Caption = name;
                    Builder.MountField(outField, outField.Name);
                }
            }

            return this;
        }

        /// <summary>
        /// Adds a column to the currently focued <see cref="DataGrid"/> of <seealso cref="DataGridContext"/>.
        /// </summary>
        /// <typeparam name="T">The type of control to add, like <seealso cref="eDocument.Controls.TextBox"/> </typeparam>
        /// <param name="name">The name of the new column. If the <seealso cref="DataGridContext"/> was mounted, a
        /// control with the specified name will be looked up, and used.
        /// </param>
        /// <returns>IDataGridContext.</returns>
        public IDataGridContext Column<T>(string name) where T : Field, INameable, new()
        {
            if (name == null) throw new System.ArgumentNullException(nameof(name));

            AddColumnInput(name, default(T), out T ignored);
            return this;
        }


        /// <summary>
        /// Adds a column to the currently focued <see cref="DataGrid"/> of <seealso cref="DataGridContext"/>.
        /// </summary>
        /// <typeparam name="T">The type of control to add, like <seealso cref="eDocument.Controls.TextBox"/> </typeparam>
        /// <param name="name">The name of the new column. If the <seealso cref="DataGridContext"/> was mounted, a
        /// control with the specified name will be looked up, and used.</param>
        /// <param name="field">The newly added field</param>
        /// <returns>IDataGridChoiceContext like <see cref="DataGridChoiceContext"/></returns>
        public IDataGridChoiceContext ColumnChoice<T>(string name, out T field) where T : Field, IChoiceControl, INameable, new()
        {
            if (name == null) throw new System.ArgumentNullException(nameof(name));

            AddColumnInput(name, default(T), out field);
            Builder.CurrentChoice = field;

            return new DataGridChoiceContext(Builder);
        }

        /// <summary>
        /// Adds a column to the currently focued <see cref="DataGrid"/> of <seealso cref="DataGridContext"/>.
        /// </summary>
        /// <typeparam name="T">The type of control to add, like <seealso cref="eDocument.Controls.TextBox"/> </typeparam>
        /// <param name="name">The name of the new column. If the <seealso cref="DataGridContext"/> was mounted, a
        /// control with the specified name will be looked up, and used.</param>
        /// <returns>IDataGridChoiceContext like <see cref="DataGridChoiceContext"/></returns>
        public IDataGridChoiceContext ColumnChoice<T>(string name) where T : Field, IChoiceControl, INameable, new()
        {
            if (name == null) throw new System.ArgumentNullException(nameof(name));

            AddColumnInput(name, default(T), out T field);
            Builder.CurrentChoice = field;

            return new DataGridChoiceContext(Builder);
        }

        /// <summary>
        /// Adds a column to the currently focued <see cref="DataGrid"/> of <seealso cref="DataGridContext"/>.
        /// </summary>
        /// <typeparam name="T">The type of control to add, like <seealso cref="eDocument.Controls.TextBox"/> </typeparam>
        /// <param name="name">The name of the new column. If the <seealso cref="DataGridContext"/> was mounted, a
        /// control with the specified name will be looked up, and used.</param>
        /// <param name="field">The newly added field</param>
        /// <returns>IDataGridContext.</returns>
        public IDataGridContext Column<T>(string name, out T field) where T : Field, INameable, new()
        {
            if (name == null) throw new System.ArgumentNullException(nameof(name));

            return AddColumnInput(name, default(T), out field);
        }

        /// <summary>
        /// Sets the name of the field to be the same as the name of the column, sets the caption of the field to be the same as the
        /// name of the column, and maps it to a corresponding column (if a column exists in the mounted form)
        /// </summary>
        /// <typeparam name="T">The <seealso cref="Field"/> type of control to add as a column</typeparam>
        /// <param name="name">The name of the column that should be added.</param>
        /// <param name="field">The control to add</param>
        /// <returns>IDataGridContext.</returns>
        public IDataGridContext Column<T>(string name, T field) where T : Field, INameable, new()
        {
            if (name == null) throw new System.ArgumentNullException(nameof(name));
            if (field == null) throw new System.ArgumentNullException(nameof(field));

            return AddColumnInput(name, field, out field);
        }

        /// <summary>
        /// Adds a column at the end of the dataGrid.
        /// </summary>
        /// <typeparam name="T">The type of field which must have an input field type, like <see cref="Controls.PlainTextBox"/> or
        /// <see cref="eDocument.Controls.NumberBox"/>. Not <see cref="eDocument.Controls.SimpleText"/>.</typeparam>
        /// <param name="field">The field to add</param>
        /// <returns>IDataGridContext, like <see cref="DataGridContext"/></returns>
        public IDataGridContext Column<T>(T field) where T : Field, new()
        {
            if (field == null) throw new System.ArgumentNullException(nameof(field));

            // Adds the field directly, with no naming, mounted lookup or MountField.
            AddColumn(field, out T ignoredColumn);

            return this;
        }

        /// <summary>
        /// Maps a new footer to an existing, mapped <see cref="RowColumn"/> from the input field context.
        /// </summary>
        /// <typeparam name="T">The type of <see cref="NumberBox"/> field to add as a footer</typeparam>
        /// <param name="field">The field to add as a footer</param>
        /// <returns>IDataGridContext.</returns>
        public IDataGridContext Footer<T>(T field) where T : NumberBox, INameable, new()
        {
            return Footer(null, field, out T ignored);
        }

        /// <summary>
        /// Maps a new footer to an existing, mapped <see cref="RowColumn"/> from the input field context.
        /// </summary>
        /// <typeparam name="T">The type of <see cref="NumberBox"/> field to add as a footer</typeparam>
        /// <param name="field">The field to add as a footer</param>
        /// <param name="footerField">The newly added footer field</param>
        /// <returns>IDataGridContext.</returns>
        public IDataGridContext Footer<T>(T field, out T footerField) where T : NumberBox, INameable, new()
        {
            return Footer(null, field, out footerField);
        }

        /// <summary>
        /// Maps a new footer to an existing, mapped <see cref="RowColumn"/> from the input field context.
        /// </summary>
        /// <typeparam name="T">The type of <see cref="NumberBox"/> field to add as a footer</typeparam>
        /// <param name="name">The name of the footer</param>
        /// <param name="field">The field to add as a footer</param>
        /// <param name="footerField">The newly added footer field</param>
        /// <returns>IDataGridContext.</returns>
        public IDataGridContext Footer<T>(string name, T field, out T footerField) where T : NumberBox, INameable, new()
        {
            if (field == null) throw new System.ArgumentNullException(nameof(field));

            var dataGrid = (DataGrid)Builder.CurrentField;
            // The footer belongs to the column whose field is the given one, so that field must
            // already be a column of the current grid.
            var index = dataGrid.RowTemplate.GetIndexOfField(field);

            if (index < 0)
                throw new System.InvalidOperationException("The dataGrid doesn't contain the given field.");

            var column = dataGrid.RowTemplate[index];

            if (!Builder.IsMounted)
            {
                CreateAndAddFooter(name, out footerField, dataGrid, column);
            }
            else
            {
                // Name is null from the overloads without one; then a footer whose field has a
                // null name matches. Every footer field is cast to INameable here.
                var foundColumn =
                    dataGrid.FooterRow.FooterColumns.Cast<FooterColumn>()
                    .FirstOrDefault(column1 => ((INameable)column1.Field).Name == name);

                if (foundColumn != null)
                {
                    footerField = (T)foundColumn.Field;
                }
                else
                {
                    if (Builder.Mode == FormBuilder.MountMode.Read)
                        throw new System.ArgumentException("MountMode is read and no footer column with given name exists: " + name);


                    CreateAndAddFooter(name, out footerField, dataGrid, column);
                }
            }

            // Runs for found and new footers alike, with the requested name rather than the
            // footer's own.
            Builder.MountField(footerField, name);

            return this;
        }

        /// <summary>
        /// Creates a footer field of the column's type for the given column and adds it to the
        /// grid's footer row (created when the grid has none). Footer fields take the grid's parent
        /// as their parent, as when a footer is read from JSON.
        /// </summary>
        private static void CreateAndAddFooter<T>(string name, out T footerField, DataGrid dataGrid, RowColumn column) where T : NumberBox, INameable, new()
        {
            footerField = new T();
            if (name != null)
                footerField.Name = name;
            footerField.Parent = dataGrid.Parent;
            if (dataGrid.FooterRow == null)
                dataGrid.FooterRow = new FooterRow();
            dataGrid.FooterRow.FooterColumns.Add(new FooterColumn { Field = footerField, RowColumn = column });
        }

        /// <summary>
        /// Adds a column with a newly created field.
        /// </summary>
        /// <returns><see cref="IDataGridContext"/></returns>
        public IDataGridContext Column<T>() where T : Field, new()
        {
            AddColumn(default(T), out T ignored);
            return this;
        }

        /// <summary>
        /// Adds a column to this form, and outputs the column in the column parameter
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="column">The column added by this method</param>
        /// <returns>IDataGridContext</returns>
        public IDataGridContext Column<T>(out RowColumn column) where T : Field, new()
        {
            AddColumn(default(T), out T field);
            // AddColumn has just set _column, so this is the column made by this call.
            column = _column;

            return this;
        }

        /// <summary>
        /// Adds a column with a NumberField to the grid
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="inField">The field</param>
        /// <param name="outField">The newly added input field</param>
        /// <returns>IDataGridContext</returns>
        public IDataGridContext Column<T>(out T outField, T inField) where T : NumberBox, new()
        {
            if (inField == null) throw new System.ArgumentNullException(nameof(inField));

            AddColumn(inField, out outField);

            return this;
        }

        /// <summary>
        /// Adds a ShortDecimalField to the grid with the specified name and sets Enabled to false.
        /// </summary>
        /// <param name="name">The name to set on the outField and inField.</param>
        /// <param name="outField">The resulting ShortDecimalField, to avoid later lookups in the document.</param>
        /// <param name="inField">The shortDecimalField to use as the field, normally created with the fluent interface.</param>
        /// <returns>IDataGridContext</returns>
        public IDataGridContext Column<T>(string name, out T outField, T inField) where T : NumberBox, new()
        {
            if (name == null) throw new System.ArgumentNullException(nameof(name));
            if (inField == null) throw new System.ArgumentNullException(nameof(inField));

            // Sets only Name, after the column is added. Unlike the named input overloads, it sets
            // no Caption, calls no MountField and does no mounted lookup.
            AddColumn(inField, out outField);
            inField.Name = name;
            inField.Enabled = false;

            return this;
        }


        /// <summary>
        /// Adds a column to the dataGrid in the current context and outputs the field in <code>outField</code>
        /// </summary>
        /// <typeparam name="T">The type of field to add</typeparam>
        /// <param name="field">The newly added field</param>
        /// <returns>IDataGridContext</returns>
        public IDataGridContext Column<T>(out T field) where T : Field, new()
        {
            AddColumn(default(T), out field);

            return this;
        }
    }
}
