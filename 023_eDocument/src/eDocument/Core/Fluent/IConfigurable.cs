/*
 * Declares a fluent builder for forms: each call returns a context interface, and that return type
 * decides which calls may come next, so a form is written as one chain of pages, fields, choice
 * options, data grid columns, path navigators and panels. Every context extends IFormContext, so a
 * new page can be started from any point in the chain. Overloads with out parameters hand a
 * control back to the caller for later reference, and Properties overloads take a delegate that
 * configures the current object, optionally under a named property layer.
 */
using static eDocument.Core.Fluent.Conditionally;
using System;


namespace eDocument.Core.Fluent
{
	/// <summary>
	/// Context after a choice control: each Option returns this same context so options chain, and
	/// once a page call is made the chain no longer offers Option.
	/// </summary>
	public interface IChoiceContext : IPageContext, IFormContext
	{
		IChoiceContext Option(string name);
		/// <summary>
		/// The out overloads hand the FieldOption back so the caller can keep a reference to it.
		/// </summary>
		IChoiceContext Option(out eDocument.Controls.FieldOption option);
		IChoiceContext Option(string name, out eDocument.Controls.FieldOption option);
		IChoiceContext Option(string name, string caption);
		IChoiceContext Option(string name, string caption, out eDocument.Controls.FieldOption option);

		/// <summary>
		/// Returns IChoiceContext rather than a page context, so options may still follow it.
		/// </summary>
		IChoiceContext EndPanel();
	}

	/// <summary>
	/// Context after a data grid choice column; it extends IDataGridContext, so further columns or
	/// footers can follow its options.
	/// </summary>
	public interface IDataGridChoiceContext : IDataGridContext, IPageContext, IFormContext
	{
		IDataGridChoiceContext Option(string name);
		IDataGridChoiceContext Option(out eDocument.Controls.FieldOption option);
		IDataGridChoiceContext Option(string name, out eDocument.Controls.FieldOption option);
		IDataGridChoiceContext Option(string name, string caption);
		IDataGridChoiceContext Option(string name, string caption, out eDocument.Controls.FieldOption option);
	}

	/// <summary>
	/// Context for building a data grid: Column adds a column of field type T, ColumnChoice
	/// switches to option entry for a choice column, and Footer adds footer fields.
	/// </summary>
	public interface IDataGridContext : IPageContext, IFormContext
	{
		/// <summary>
		/// The new() constraint lets the builder create the column field itself when no instance is
		/// passed.
		/// </summary>
		IDataGridContext Column<T>() where T : eDocument.Controls.Field, new();
		IDataGridContext Column<T>(out eDocument.Controls.RowColumn column) where T : eDocument.Controls.Field, new();
		/// <summary>
		/// NumberBox overloads take a configured inField and hand a field back through outField.
		/// </summary>
		IDataGridContext Column<T>(out T outField, T inField) where T : eDocument.Controls.NumberBox, new();
		IDataGridContext Column<T>(string name, out T outField, T inField) where T : eDocument.Controls.NumberBox, new();
		IDataGridContext Column<T>(out T field) where T : eDocument.Controls.Field, new();
		/// <summary>
		/// Overloads taking a name require INameable on T, so the name can be set on the field.
		/// </summary>
		IDataGridContext Column<T>(string name, out T field) where T : eDocument.Controls.Field, eDocument.Core.INameable, new();
		IDataGridContext Column<T>(string name) where T : eDocument.Controls.Field, eDocument.Core.INameable, new();
		IDataGridChoiceContext ColumnChoice<T>(string name, out T field) where T : eDocument.Controls.Field, eDocument.Controls.IChoiceControl, INameable, new();
		IDataGridChoiceContext ColumnChoice<T>(string name) where T : eDocument.Controls.Field, eDocument.Controls.IChoiceControl, INameable, new();
		IDataGridContext Column<T>(string name, T field) where T : eDocument.Controls.Field, eDocument.Core.INameable, new();
		IDataGridContext Column<T>(T field) where T : eDocument.Controls.Field, new();

		/// <summary>
		/// Footer accepts only NumberBox types, so only number fields can be footers.
		/// </summary>
		IDataGridContext Footer<T>(T field) where T : eDocument.Controls.NumberBox, eDocument.Core.INameable, new();
		IDataGridContext Footer<T>(T field, out T footerField) where T : eDocument.Controls.NumberBox, eDocument.Core.INameable, new();
		IDataGridContext Footer<T>(string name, T field, out T footerField) where T : eDocument.Controls.NumberBox, eDocument.Core.INameable, new();

	}
	/// <summary>
	/// Context after a field; T is covariant (out), so a context for a derived control type can be
	/// used where one for its base type is expected.
	/// </summary>
	public interface IFieldContext<out T> : IPageContext, IFormContext where T : class
	{
		/// <summary>
		/// Both return this same field context, so Properties can still be applied after them.
		/// </summary>
		IFieldContext<T> WithPrevious();
		IFieldContext<T> EndPanel();
		IFieldContext<T> Properties(Action<T> properties);
		/// <summary>
		/// This overload applies the delegate under the named property layer.
		/// </summary>
		IFieldContext<T> Properties(string propertyLayer, Action<T> properties);
	}

	/// <summary>
	/// Root context: page calls return IPageContext, while form-level Properties return
	/// IFormContext, so a page must be started before fields can be added.
	/// </summary>
	public interface IFormContext
	{

		IPageContext Page(string name);
		IPageContext Page(string name, string caption);
		IPageContext Page();
		/// <summary>
		/// These overloads take an existing Section, or hand the page back through out.
		/// </summary>
		IPageContext Page(eDocument.DOM.Section page);
		IPageContext Page(out eDocument.DOM.Section page);
		IPageContext Page(string name, out eDocument.DOM.Section page);

		IFormContext Properties(Action<eDocument.DOM.priroRo> properties);
		IFormContext Properties(string propertyLayer, Action<eDocument.DOM.priroRo> properties);

		/// <summary>
		/// Starts a page group from the form level and hands it back through out; the chain then
		/// continues as a page context.
		/// </summary>
		IPageContext PageGroup(out eDocument.DOM.SectionGroup sectionGroup);
	}


	/// <summary>
	/// Context inside a page: adds fields, choices, data grids, path navigators, panels and page
	/// groups, each returning the context that fits what was added.
	/// </summary>
	public interface IPageContext : IFormContext
	{
		/// <summary>
		/// The parameterless Field yields a TextBox field context without naming a type.
		/// </summary>
		IFieldContext<eDocument.Controls.TextBox> Field();

		IFieldContext<T> Field<T>()
			where T : eDocument.Controls.Field, new();
		IFieldContext<T> Field<T>(string name)
		where T : eDocument.Controls.Field, eDocument.Core.INameable, new();
		IFieldContext<T> Field<T>(string name, string caption)
		where T : eDocument.Controls.Field, eDocument.Core.INameable, new();
		/// <summary>
		/// These return no context, the first the field itself and the second nothing, so they end
		/// a chain.
		/// </summary>
		T AddFieldInput<T>(string name, string caption, T field) where T : eDocument.Controls.Field, eDocument.Core.INameable;
		void AddField<T>(T field) where T : eDocument.Controls.Field;
		IFieldContext<T> Field<T>(T field) where T : eDocument.Controls.Field;
		IFieldContext<T> Field<T>(out T outField, T inField) where T : eDocument.Controls.NumberBox, new();
		IFieldContext<T> Field<T>(string name, out T outField, T inField) where T : eDocument.Controls.NumberBox, new();
		IFieldContext<T> Field<T>(out T field) where T : eDocument.Controls.Field, new();
		IFieldContext<T> Field<T>(string name, out T field)
			where T : eDocument.Controls.Field, eDocument.Core.INameable, new();
		/// <summary>
		/// Choice overloads require IChoiceControl and INameable and return IChoiceContext, so
		/// options can be added next.
		/// </summary>
		IChoiceContext Choice<T>(string name)
			where T : eDocument.Controls.Field, eDocument.Controls.IChoiceControl, INameable, new();
		IChoiceContext Choice<T>()
			where T : eDocument.Controls.Field, eDocument.Controls.IChoiceControl, INameable, new();

		IChoiceContext Choice<T>(out T field)
			where T : eDocument.Controls.Field, eDocument.Controls.IChoiceControl, INameable, new();
		IChoiceContext Choice<T>(string name, out T field)
			where T : eDocument.Controls.Field, eDocument.Controls.IChoiceControl, INameable, new();
		/// <summary>
		/// DataGrid overloads can name the grid and, in one overload, its row; all return
		/// IDataGridContext for columns.
		/// </summary>
		IDataGridContext DataGrid();
		IDataGridContext DataGrid(string name);
		IDataGridContext DataGrid(out eDocument.Controls.DataGrid dataGrid);
		IDataGridContext DataGrid(string name, out eDocument.Controls.DataGrid dataGrid);
		IDataGridContext DataGrid(string name, string rowName, out eDocument.Controls.DataGrid dataGrid);

		/// <summary>
		/// PathNavigator and Path return IPathContext; EndPathNavigator returns the plain page
		/// context.
		/// </summary>
		IPathContext PathNavigator();
		IPathContext PathNavigator(string name);
		IPathContext PathNavigator(string name, out eDocument.Controls.PathNavigatorControl pathNavigatorControl);
		IPathContext PathNavigator(out eDocument.Controls.PathNavigatorControl pathNavigatorControl);
		IPathContext Path(string name);
		IPathContext Path();

		IPathContext Path(string name, out eDocument.Controls.PathNavigatorOption option);
		IPageContext EndPathNavigator();
		/// <summary>
		/// Panel keeps the page context, so its fields follow with ordinary page calls; field and
		/// choice contexts offer EndPanel.
		/// </summary>
		IPageContext Panel();
		IPageContext Panel(string name);
		IPageContext Panel(string name, out eDocument.Controls.Panel panel);
		IPageContext Panel(out eDocument.Controls.Panel panel);
		/// <summary>
		/// Page-level Properties configure the current Section and keep the page context for
		/// further calls.
		/// </summary>
		IPageContext Properties(Action<eDocument.DOM.Section> properties);
		IPageContext Properties(string propertyLayer, Action<eDocument.DOM.Section> properties);

		/// <summary>
		/// PageGroup and EndPageGroup both return the page context, so pages are added between them
		/// with the usual calls.
		/// </summary>
		IPageContext PageGroup();
		IPageContext PageGroup(out eDocument.DOM.SectionGroup group);
		IPageContext EndPageGroup();
	}

	/// <summary>
	/// Path context; Select returns this same context, so it chains with further path and page
	/// calls.
	/// </summary>
	public interface IPathContext : IPageContext, IFormContext
	{
		IPathContext Select();
	}
}
