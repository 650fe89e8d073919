using System;
using System.Collections.Generic;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.Fluent
{
	/// <summary>
	/// This class makes it easier to construct a CoreModel for an eDocument.
	/// </summary>
	public class ModelBuilder
	{
		private readonly CoreModel _model;

		/// <summary>
		/// Gets the underlying model object.
		/// </summary>
		/// <value>
		/// The model.
		/// </value>
		public CoreModel Model => _model;

		/// <summary>
		/// _currentContainer and _currentRow are what the overloads without a container use. They
		/// stay set until a field outside the container is used.
		/// </summary>
		private IFieldContainer _currentContainer;
    private IFieldIdentificator _currentRow;
		private Field _currentField;
    /// <summary>
    /// The container _currentField was last written in, which Meta uses.
    /// </summary>
    private IFieldIdentificator _currentFieldContainer;
    /// <summary>
    /// Each entry pairs a grid or panel with the row most recently added to it. The top entry is
    /// the innermost open row, and its identificator becomes the parent of the next nested row.
    /// </summary>
    private readonly Stack<Tuple<IFieldContainer, IFieldIdentificator>> _panelStack = new Stack<Tuple<IFieldContainer, IFieldIdentificator>>();

    /// <summary>
    ///		Initializes a new instance of the <see cref="ModelBuilder" /> class.
    /// </summary>
    public ModelBuilder()
		{
			_model = new CoreModel();
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="ModelBuilder" /> class.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <exception cref="System.ArgumentNullException">model</exception>
		public ModelBuilder(CoreModel model)
		{
      _model = model ?? throw new ArgumentNullException(nameof(model));
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="ModelBuilder" /> class.
		/// </summary>
		/// <param name="attachmentRepository">The attachment repository.</param>
		/// <exception cref="System.ArgumentNullException">attachmentRepository</exception>
		public ModelBuilder(IAttachmentRepository attachmentRepository)
		{
			if (attachmentRepository == null)
				throw new ArgumentNullException(nameof(attachmentRepository));

			_model = new CoreModel();
			_model.AttachmentRepository = attachmentRepository;
		}

		private IFieldIdentificator _currentRowContainer;
		private SectionGroup _currentGroup;
		private FieldIdentificator _currentGroupId;

		/// <summary>
		/// Resolves the implicit container for a field. It gives the current row while the field
		/// belongs to the open grid or panel, or the current group id while it belongs to the open
		/// group. Otherwise it clears that context and returns null, which addresses the top level.
		/// Once a field outside the container is touched, the row context is gone for good, and
		/// later fields of the same grid need Row or Panel again.
		/// </summary>
		private IFieldIdentificator GetContainer(Field field)
		{
			IFieldIdentificator result = null;
			if (_currentContainer != null)
			{
				// The grid or panel context is tested first. An open group is consulted only when the
				// field lies outside that context.
				if (_currentContainer.ContainsField(field))
					result = _currentRow;
				else
				{
					_currentContainer = null;
					_currentRow = null;
				}
			}
			if (_currentContainer == null && _currentGroup != null)
			{
				if (_currentGroup.ContainsField(field))
				{
					result = _currentGroupId;
				}
				else
				{
					_currentGroup = null;
					_currentGroupId = null;
				}
			}
			return result;
		}

		private IFieldIdentificator GetContainer(FieldOption option)
		{
			return GetContainer(option.ParentField);
		}

		private void PopUnrelatedRows(Field field)
		{
			while (_panelStack.Count > 0 && !_panelStack.Peek().Item1.ContainsField(field))
				_panelStack.Pop();
		}

		/// <summary>
		/// Sets the value of a specific field.
		/// </summary>
		/// <param name="field">The field to set the value of.</param>
		/// <param name="value">The value to set.</param>
		/// <returns></returns>
		/// <exception cref="System.InvalidOperationException"></exception>
		public ModelBuilder SetValue<T>(Field field, T value) where T : IConvertible
		{
			if(field == null)
				throw new ArgumentNullException(nameof(field));

			// Callers that set values in a fixed sequence depend on the container being looked up
			// here. Passing null instead would write the value to the top level even inside an
			// open row.
			return SetValue(field, value, GetContainer(field));
		}

		/// <summary>
		/// Sets the value of a specific field.
		/// </summary>
		/// <param name="field">The field to set the value of.</param>
		/// <param name="value">The value to set.</param>
		/// <param name="containerIdentificator">The container identificator. Used when setting the value of a field inside a container, for example a specific repetition of a grid panel</param>
		/// <returns></returns>
		/// <exception cref="System.InvalidOperationException"></exception>
		public ModelBuilder SetValue<T>(Field field, T value, IFieldIdentificator containerIdentificator) where T : IConvertible
		{
			if (field == null)
				throw new ArgumentNullException(nameof(field));
			
			// The final true is passed on this path. Row(dataGrid, values) passes false for its
			// column values.
			field.SetValue(value, _model, containerIdentificator, true);
			// Remembered so that a following Meta call applies to this field in this container.
			_currentField = field;
			_currentFieldContainer = containerIdentificator;
			return this;
		}

		/// <summary>
		/// Sets the value of a FileBox field.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="binary">The binary.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">
		/// field
		/// or
		/// fileName
		/// or
		/// binary
		/// </exception>
		/// <exception cref="System.InvalidOperationException"></exception>
		public ModelBuilder SetValue(FileBox field, string fileName, byte[] binary)
		{
			return SetValue(field, fileName, binary, GetContainer(field));
		}

		/// <summary>
		/// Sets the value of a FileBox field.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="binary">The binary.</param>
		/// <param name="containerIdentificator">The container identificator.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">
		/// field
		/// or
		/// fileName
		/// or
		/// binary
		/// </exception>
		/// <exception cref="System.InvalidOperationException"></exception>
    /// <exception cref="ArgumentException">binary cannot be empty array - binary</exception>
    public ModelBuilder SetValue(FileBox field, string fileName, byte[] binary, IFieldIdentificator containerIdentificator)
		{
			if (field == null)
				throw new ArgumentNullException(nameof(field));
			if (fileName == null)
				throw new ArgumentNullException(nameof(fileName));
			if (binary == null)
				throw new ArgumentNullException(nameof(binary));

			// An empty file is rejected here even though its name would be a valid value.
			if (binary.Length == 0)
				throw new ArgumentException("binary cannot be empty array", nameof(binary));			

			// The file name is stored as the field's value before the binary is attached, and both
			// use the same container.
			SetValue((Field)field, fileName, containerIdentificator);
			field.SetBinary(binary, _model, containerIdentificator);
			return this;
		}

		/// <summary>
		///		Selects the give option using the specified container identificator.
		/// </summary>
		/// <param name="option">The option.</param>
		/// <returns>The current <see cref="ModelBuilder"/></returns>
		public ModelBuilder SelectOption(FieldOption option)
		{
			return SelectOption(option, GetContainer(option));
		}

		/// <summary>
		/// Selects the give option using the specified container.
		/// </summary>
		/// <param name="option">The option to select.</param>
		/// <param name="containerIdentificator">The container the option is located in.</param>
		/// <returns></returns>
		/// <exception cref="System.InvalidOperationException"></exception>
		public ModelBuilder SelectOption(FieldOption option, IFieldIdentificator containerIdentificator)
		{
			// The cast yields null both when the option has no parent and when the parent is not a
			// MultipleChoiceControl, and the message covers both cases.
			var field = option.ParentField as MultipleChoiceControl;

			if (field == null)
				throw new InvalidOperationException("Option's parent is null. Add the option to a control before selecting it.");

			field.SetSelected(option, _model, containerIdentificator);
			_currentField = field;
			_currentFieldContainer = containerIdentificator;
			return this;
		}

		/// <summary>
		/// Selects multiple options in a checkbox list.
		/// </summary>
		/// <param name="containerIdentificator"></param>
		/// <param name="options">The options.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentException"></exception>
		/// <exception cref="System.InvalidOperationException">All options to select must have the same parent.</exception>
		public ModelBuilder SelectOption(IFieldIdentificator containerIdentificator, params FieldOption[] options)
		{
			if (options == null)
				throw new ArgumentNullException(nameof(options));
			if (options.Length == 0)
				throw new ArgumentException($"{nameof(options)} cannot be an empty array", nameof(options));

			MultipleChoiceControl field = null;
			// Every option is compared with the parent of the option before it, so a mixed set
			// fails before anything is selected.
			foreach (var option in options)
			{
				if (field != null && field != option.ParentField)
					throw new InvalidOperationException("All options to select must have the same parent.");

				field = option.ParentField as MultipleChoiceControl;
			}

			// The shared parent must also be a CheckBoxList. A radio-style control passes the loop
			// above but is rejected here.
			var list = options[0].ParentField as CheckBoxList;
			if (list == null)
				throw new ArgumentException("You can only select multiple options when the options are added to a CheckBoxList.");
			list.SetSelected(_model, containerIdentificator, options);
			_currentField = field;
			_currentFieldContainer = containerIdentificator;
			return this;
		}

		/// <summary>
		///		Selects the given options in the same container as the first option in the array.
		/// </summary>
		/// <param name="options">The options.</param>
		/// <returns></returns>
		public ModelBuilder SelectOption(params FieldOption[] options)
		{
			// The container is taken from the first option only. An empty array throws
			// IndexOutOfRangeException here rather than the ArgumentException of the overload it
			// calls.
			return SelectOption(GetContainer(options[0]), options);
		}

		/// <summary>
		///		Selects a option in a multiple-choice-control
		/// </summary>
    /// <param name="choiceControl"></param>
    /// <param name="optionIndex"></param>
		/// <returns></returns>
		public ModelBuilder SelectOption(IChoiceControl choiceControl, int optionIndex)
		{
			// The hard cast throws InvalidCastException when the choice control is not a Field.
			choiceControl.SetSelected(optionIndex, _model, _currentFieldContainer = GetContainer((Field)choiceControl));
			_currentField = choiceControl as Field;
			return this;
		}


    /// <summary>
    ///   Selects option(s) in a checkbox list
    /// </summary>
    /// <param name="checkBoxList"></param>
    /// <param name="optionIndeces"></param>
    /// <returns></returns>
    public ModelBuilder SelectOption(CheckBoxList checkBoxList, params int[] optionIndeces)
    {
      checkBoxList.SetSelected(optionIndeces, _model, _currentFieldContainer = GetContainer(checkBoxList));
      _currentField = checkBoxList;
      return this;
    }

		/// <summary>
		/// Adds a new row to a data grid or a panel.
		/// </summary>
		/// <param name="dataGrid">The data grid.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">dataGrid</exception>
		public ModelBuilder Row(DataGrid dataGrid)
		{
      if (dataGrid == null)
        throw new ArgumentNullException(nameof(dataGrid));

      // If the user forgot to specify initial rows, set it to 0 - if he manually adds a row
      // with the builder the grid should be empty at the start. This line is specified in order
      // to avoid an error being thrown later when rows already exist.
      dataGrid.InitialRows = 0;

			// With no open row, the new row goes at the top level.
			if (_panelStack.Count == 0)
			{
        _currentRowContainer = null;
				_currentRow = new FieldIdentificator(dataGrid.AddRow(_model, _currentRowContainer));
        _panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(dataGrid, _currentRow));
      }
      else
			{
        // Calling Row twice with the same grid replaces its stack entry. The new row is a sibling
        // under the same parent row.
        if (_panelStack.Peek().Item1 == dataGrid)
				{
          // Same exact container - create new peer row
				  _panelStack.Pop();
          _currentRowContainer = _panelStack.Count == 0 ? null : _panelStack.Peek().Item2;
					_currentRow = new FieldIdentificator(dataGrid.AddRow(_model, _currentRowContainer));
					_panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(dataGrid, _currentRow));
				}
        else if (_panelStack.Peek().Item1.ContainsField(dataGrid))
				{
          // Create new child row
          _currentRowContainer = _panelStack.Count == 0 ? null : _panelStack.Peek().Item2;
          _currentRow = new FieldIdentificator(dataGrid.AddRow(_model, _currentRowContainer));
          _panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(dataGrid, _currentRow));
        }
        else
        {
          // Close rows that do not contain this grid, then add the row under what remains
          PopUnrelatedRows(dataGrid);
          _currentRowContainer = _panelStack.Count == 0 ? null : _panelStack.Peek().Item2;
          _currentRow = new FieldIdentificator(dataGrid.AddRow(_model, _currentRowContainer));
          _panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(dataGrid, _currentRow));
        }
      }

      _currentContainer = dataGrid;
			_currentField = dataGrid;
			_currentFieldContainer = _currentRow;
			return this;
		}

		/// <summary>
		/// Adds a new row to a data grid or a panel.
		/// </summary>
		/// <param name="panel">The panel.</param>
    /// <param name="id">The id of the container.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">panel</exception>
    public ModelBuilder Panel(Panel panel, string id = null)
    {
      if (panel == null)
        throw new ArgumentNullException(nameof(panel));

      // If the user forgot to specify initial rows, set it to 0 - if he manually adds a row
      // with the builder the grid panel rows should be empty at the start. This line is specified in order
      // to avoid an error being thrown later when rows already exist.
      panel.InitialRows = 0;

      if (_panelStack.Count == 0)
      {
        _currentRowContainer = null;
        _currentRow = new FieldIdentificator(panel.AddRow(_model, _currentRowContainer, id));
        _panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(panel, _currentRow));
      }
      else
      {
        if (_panelStack.Peek().Item1 == panel)
        {
          // Same exact container - create new peer row
          _panelStack.Pop();
          _currentRowContainer = _panelStack.Count == 0 ? null : _panelStack.Peek().Item2;
          _currentRow = new FieldIdentificator(panel.AddRow(_model, _currentRowContainer, id));
          _panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(panel, _currentRow));
        }
        else if (_panelStack.Peek().Item1.ContainsField(panel))
        {
          // Create new child row
          _currentRowContainer = _panelStack.Count == 0 ? null : _panelStack.Peek().Item2;
          _currentRow = new FieldIdentificator(panel.AddRow(_model, _currentRowContainer, id));
          _panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(panel, _currentRow));
        }
        else if (((Field)_panelStack.Peek().Item1).ParentPanel == panel)
        {
          // Peer of current row
          _panelStack.Pop();
          _panelStack.Pop();
          _currentRowContainer = _panelStack.Count == 0 ? null : _panelStack.Peek().Item2;
					_currentRow = new FieldIdentificator(panel.AddRow(_model, _currentRowContainer, id));
					_panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(panel, _currentRow));
				}
        else
        {
          // Close rows that do not contain this panel, then add the row under what remains
          PopUnrelatedRows(panel);
          _currentRowContainer = _panelStack.Count == 0 ? null : _panelStack.Peek().Item2;
          _currentRow = new FieldIdentificator(panel.AddRow(_model, _currentRowContainer, id));
          _panelStack.Push(new Tuple<IFieldContainer, IFieldIdentificator>(panel, _currentRow));
        }
			}

			_currentContainer = panel;
			_currentField = panel;
			_currentFieldContainer = _currentRow;
			return this;
		}

		/// <summary>
		/// Adds a new row to a datagrid. The datagrids value is set to the given array of objects.
		/// </summary>
		/// <param name="dataGrid">The data grid.</param>
		/// <param name="values">The values.</param>
		/// <exception cref="System.ArgumentNullException">
		/// dataGrid
		/// or
		/// values
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// values
		/// or
		/// The number of values must match the number of columns in the row. Number of params: {values.Length} - number of columns in {dataGrid}: {dataGrid.RowTemplate.ColumnCount}
		/// </exception>
		public ModelBuilder Row(DataGrid dataGrid, params object[] values)
		{
			if (dataGrid == null)
				throw new ArgumentNullException(nameof(dataGrid));
			if (values == null)
				throw new ArgumentNullException(nameof(values));
			// The column check below already covers this case. This line only gives an empty list
			// its own message.
			if (values.Length == 0)
				throw new ArgumentException(nameof(values));
			if (dataGrid.RowTemplate.ColumnCount != values.Length)
				throw new ArgumentException($"The number of values must match the number of columns in the row. Number of params: {values.Length} - number of columns in {dataGrid}: {dataGrid.RowTemplate.ColumnCount}");

			// The row is added first, so _currentRow names the new row when the columns are
			// filled.
			Row(dataGrid);

			for (int i = 0; i < values.Length; i++)
			{
				// A null value leaves that column untouched. Every other value is stored as its
				// ToString() text, for example 3.5m becomes "3.5" under the current culture.
				if (values[i] != null)
				{
					// Values are matched to columns by position. values[0] goes to RowTemplate[0].
					var col = dataGrid.RowTemplate[i];
					col.Field.SetValue(values[i].ToString(), _model, _currentRow, false);
				}
			}
			return this;
		}


    /// <summary>
    ///   Adds rows to a container field (*RowContainer).
    /// </summary>
    /// <param name="rowContainer">The container to add the row(s) to</param>
    /// <param name="numberOfRows">The number of rows to add </param>
    /// <param name="rows">An array of row IDs for the added rows</param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException">rowContainer</exception>
    /// <exception cref="ArgumentException">
    /// numberOfRows must be a positive value - numberOfRows
    /// or
    /// rowContainer must be of type Field - rowContainer
    /// </exception>
    public ModelBuilder AddRows(IRowContainer rowContainer, int numberOfRows, out IFieldIdentificator[] rows)
    {
      if (rowContainer == null)
        throw new ArgumentNullException(nameof(rowContainer));
      if (numberOfRows < 1)
        throw new ArgumentException("numberOfRows must be a positive value", nameof(numberOfRows));

      var field = rowContainer as Field;

      if (field == null)
        throw new ArgumentException("rowContainer must be of type Field", nameof(rowContainer));

      // The parent row is always null, so these rows are always added at the top level. The stack
      // and the current row are left unchanged.
      IFieldIdentificator currentParentRow = null;
      rows = new IFieldIdentificator[numberOfRows];

      for (int i = 0; i < numberOfRows; i++)
      {
        rows[i] = new FieldIdentificator(rowContainer.AddRow(_model, currentParentRow));
      }
      _currentField = field;
      _currentFieldContainer = _currentRow;
      return this;
    }

		/// <summary>
		/// Casts a ModelBuilder instance to its inner CoreModel.
		/// </summary>
		/// <param name="builder">The builder.</param>
		/// <returns>The model</returns>
		public static implicit operator CoreModel(ModelBuilder builder)
		{
			return builder._model;
		}

		/// <summary>
		/// Casts a ModelBuilder instance to its inner xml string representation.
		/// </summary>
		/// <param name="builder">The builder.</param>
		/// <returns>The model xml</returns>
		public static implicit operator string(ModelBuilder builder)
		{
			// The three flags passed to ExtractXml are fixed. The implicit conversion always gives
			// the same serialization of the model.
			return builder._model.ExtractXml(false, false, false).OuterXml;
		}

    /// <summary>
    /// Sets a meta value on the currently active field
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <exception cref="InvalidOperationException">Not currently inside a field (please specify an identifier) - currentField</exception>
    public ModelBuilder Meta(string name, string value)
    {
      if (_currentField == null)
        throw new InvalidOperationException("Not currently inside a field (_currentField is null).");

      // The meta value goes to the container the current field was last written in. After Row or
      // Panel that is the new row, and after AddRows the current row.
      _currentField.SetMeta(name, value, _model, _currentFieldContainer);
      return this;
    }

    /// <summary>
    /// Gets the string value of a field.
    /// </summary>
    /// <param name="field">The field.</param>
    /// <param name="container">Container[optional]</param>
    /// <returns></returns>
    public string GetValue(IInput field, IFieldIdentificator container = null)
    {
      return field.GetStringValue(_model, container);
    }

		/// <summary>
		/// Adds a new section group.
		/// </summary>
		/// <param name="sectionGroup">The section group.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">sectionGroup</exception>
		public ModelBuilder Group(SectionGroup sectionGroup)
		{
			if (sectionGroup == null)
				throw new ArgumentNullException(nameof(sectionGroup));

			// This mirrors InitialRows = 0 in Row and Panel, so that only groups added through the
			// builder exist.
			sectionGroup.InitialGroupCount = 0;
			string resultId = sectionGroup.AddGroup(Model);

			_currentGroup = sectionGroup;
			_currentGroupId = new FieldIdentificator(resultId);

			return this;
		}
	}
}
