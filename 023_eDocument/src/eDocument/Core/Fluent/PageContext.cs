using eDocument.Controls;
using eDocument.DOM;
using System;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// The page context is where you add fields to a section (aka page). You can
    /// add a DataGridControl, RadioButton, CheckBox, Label and more.
    /// </summary>
    public class PageContext : FormContext, IPageContext
    {
        private static readonly Common.Logging.ILog Log = Common.Logging.LogManager.GetLogger(typeof(PageContext).FullName);
        internal PageContext(FormBuilder builder) : base(builder) { }

        /// <summary>
        /// Adds a field to the current page
        /// </summary>
        /// <param name="field">The field, like a <see cref="Fluent.FieldContext{T}"/>, with a type derived from <see cref="eDocument.Controls.Field"/>.</param>
        /// <typeparam name="T">Any Field type</typeparam>
        public void AddField<T>(T field) where T : Field
        {
            // Fields go into the innermost open panel if there is one, otherwise onto the current
            // page.
            if (field == null) throw new ArgumentNullException(nameof(field));

            if (Builder.CurrentPanel == null)
                Builder.CurrentPage.AddField(field);
            else
            {
                Builder.CurrentPanel.AddField(field);
            }

            var focusable = field as IFocusable;

            // Only IFocusable fields take a tab index. The post-increment gives the first one on a
            // fresh page index 1 and leaves the counter at 2.
            if (focusable != null)
                focusable.TabIndex = Builder.TabIndex++;

            SetCurrentField(field);
        }

        private void SetCurrentField(Field field)
        {
            // The field becomes the target of later fluent calls. Clearing CurrentDataGrid
            // keeps column calls from reaching a grid added earlier. CurrentChoice is left as is,
            // which lets Path calls continue after fields added inside a path.
            Builder.CurrentField = field;
            field.FormBuilder = Builder;
            Builder.CurrentDataGrid = null;

            // Clears the field's own calculation so calculation calls through the returned context
            // start without one.
            var numberField = field as NumberBox;
            if (numberField != null)
                numberField.CurrentCalculation = null;
        }

        /// <summary>
        /// Adds first, then names. In a mounted form the field keeps its existing name and caption,
        /// and either way MountField receives the requested name. A null name or caption takes the
        /// other's value. The Id copies the name only when a non-empty name was given.
        /// </summary>
        public T AddFieldInput<T>(string name, string caption, T field) where T : Field, INameable
        {
            if (field == null) throw new ArgumentNullException(nameof(field));

            AddField(field);

            if (!Builder.IsMounted)
            {
                field.Name = name ?? caption;
                field.Caption = caption ?? name;

                if (Builder.UseFieldNameAsFieldId && !string.IsNullOrEmpty(name))
                    field.Id = field.Name;
            }

            Builder.MountField(field, name);

            return field;
        }

        /// <summary>
        /// Adds a text input field to the page. If the form is mounted and there exists a field
        /// with the corresponding name, we use that instead.
        /// </summary>
        /// <returns>A fieldcontext for <see cref="TextBox"/></returns>
        public IFieldContext<TextBox> Field()
        {
            // Adds an unnamed TextBox; there is no name lookup and no MountField call.
            var field = new TextBox();

            AddField(field);

            return new FieldContext<TextBox>(Builder);
        }

        /// <summary>
        /// Adds a field of a specified type to the page. If the form is mounted and there exists a field
        /// with the corresponding name, we use that instead.
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <returns>IFieldContext</returns>
        public IFieldContext<T> Field<T>() where T : Field, new()
        {
            var field = new T();

            AddField(field);

            return new FieldContext<T>(Builder);
        }

        /// <summary>
        /// Adds a field of a specified type to the page. If the form is mounted and there exists a field
        /// with the corresponding name, we use that instead.
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="name">The name of the field</param>
        /// <returns>IFieldContext.</returns>
        public IFieldContext<T> Field<T>(string name) where T : Field, INameable, new()
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            var field = new T();

            // Passing null as caption makes the caption equal the name.
            AddFieldInput(name, null, field);

            return new FieldContext<T>(Builder);
        }

        /// <summary>
        /// Adds a field of a specified type to the page. If the form is mounted and there exists a field
        /// with the corresponding name, we use that instead.
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="name">The name of the field</param>
        /// <param name="caption">The caption of the field</param>
        /// <returns>IFieldContext</returns>
        public IFieldContext<T> Field<T>(string name, string caption) where T : Field, INameable, new()
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            if (caption == null) throw new ArgumentNullException(nameof(caption));

            var field = new T();

            AddFieldInput<T>(name, caption, field);

            return new FieldContext<T>(Builder);
        }


        /// <summary>
        /// Adds a field to the page. The type of the field depends on the type of the given <paramref name="field"/>.
        /// </summary>
        /// <typeparam name="T">The type of field, e.g. NumberField</typeparam>
        /// <param name="field">The field to add, e.g. NumberField newNumberField = new NumberField();</param>
        /// <returns>IFieldContext</returns>
        public IFieldContext<T> Field<T>(T field) where T : Field
        {
            if (field == null) throw new ArgumentNullException(nameof(field));

            AddField(field);

            return new FieldContext<T>(Builder);
        }

        /// <summary>
        /// The same as <seealso cref="Field"/> except that the field has already
        /// been added to the document as a child of another element, like inside a
        /// DataGridControl. It does add it to the collection of fields in the page of
        /// the document though.
        /// </summary>
        /// <typeparam name="T">The type of field.</typeparam>
        /// <param name="outField">
        /// When the function returns, this IField will reference
        /// the field that was just added. This can be used to avoid
        /// going to the root of the document for the field later.
        /// </param>
        /// <param name="inField">The field to add, e.g. NumberField ourNumberField = new NumberField(); </param>
        /// <returns>IFieldContext like <see cref="Fluent.FieldContext{T}"/>, useful for setting properties of the field.</returns>
        public IFieldContext<T> Field<T>(out T outField, T inField) where T : NumberBox, new()
        {
            if (inField == null) throw new ArgumentNullException(nameof(inField));

            AddField(inField);

            outField = inField;

            return new FieldContext<T>(Builder);
        }

        /// <summary>
        /// Adds a given number field to the page under a name, and hands it back.
        /// </summary>
        public IFieldContext<T> Field<T>(string name, out T outField, T inField) where T : NumberBox, new()
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            if (inField == null) throw new ArgumentNullException(nameof(inField));

            AddFieldInput(name, null, inField);

            outField = inField;

            return new FieldContext<T>(Builder);
        }

        /// <summary>
        /// Adds a field to the page. If the form is mounted and there exists a field
        /// with the corresponding name, we use that instead.
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="field">Contains a pointer to the added field when the method returns.</param>
        /// <returns>IFieldContext</returns>
        public IFieldContext<T> Field<T>(out T field) where T : Field, new()
        {
            field = new T();

            AddField(field);

            return new FieldContext<T>(Builder);
        }

        /// <summary>
        /// Adds a field to the page. If the form is mounted and there exists a field
        /// with the corresponding name, we use that instead.
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="field">Contains a pointer to the added field when the method returns.</param>
        /// <param name="name">The name</param>
        /// <returns>IFieldContext</returns>
        public IFieldContext<T> Field<T>(string name, out T field) where T : Field, INameable, new()
        {
            if (name == null) throw new ArgumentNullException(nameof(name));

            // Without a mount, a new field is always added. In a mounted form the name is looked
            // up first. A field of another type is rejected in either mode; a missing one is
            // rejected in Read mode and created in ReadWrite mode.
            if (!Builder.IsMounted)
            {
                field = new T();

                AddFieldInput(name, null, field);
            }
            else
            {
                var inField = Builder.Document.GetFirstFieldWithName(name);
                if (inField != null && !(inField is T))
                {
                    throw new ArgumentException("You tried to map a field that exist in the mounted form with a different type: '" + name
                                                + "' is of type " + inField.GetType().FullName + " in mounted form, you tried to map it as "
                                                + typeof(T).FullName + ".");
                }
                field = (T)inField;
                if (field != null)
                {
                    // A found field already sits in the mounted form, so it is not added to the
                    // page again and gets no tab index; it only becomes the current field.
                    SetCurrentField(field);
                }
                else
                {
                    if (Builder.Mode == FormBuilder.MountMode.Read)
                        throw new ArgumentException($"You tried to map a field that doesn't exist in the mounted form, and MountMode is Read: '{name}'");

                    field = new T();

                    AddFieldInput(name, null, field);
                }
            }

            return new FieldContext<T>(Builder);
        }

        /// <summary>
        /// <para>This method serves the same purpose as the corresponding <see cref="Field{T}()"/>
        /// with the exception that <code>TFieldType</code> has to implement <code>IChoiceControl</code>.</para>
        /// </summary>
        /// <typeparam name="T">The type of field</typeparam>
        /// <param name="name">The name of the field</param>
        /// <returns>IChoiceContext</returns>
        public IChoiceContext Choice<T>(string name) where T : Field, IChoiceControl, INameable, new()
        {
            Field<T>(name);

            // We cannot set CurrentChoice from Field() as it would create a circular
            // Reference, so we have to set it here.
            Builder.CurrentChoice = Builder.CurrentField as IChoiceControl;
            Builder.CurrentDataGrid = null;

            return new ChoiceContext(Builder);
        }

        /// <summary>
        /// <para>This method serves the same purpose as the corresponding <see cref="Field{T}()"/>
        /// with the exception that <code>TFieldType</code> has to implement <code>IChoiceControl</code>.</para>
        /// </summary>
        /// <typeparam name="T">The type of <seealso cref="IChoiceControl"/> field to add</typeparam>
        /// <returns>IChoiceContext</returns>
        public IChoiceContext Choice<T>() where T : Field, IChoiceControl, INameable, new()
        {
            // string.Empty passes the null check in Choice<T>(string). The field ends up with an
            // empty name and caption, and its Id is not set from the name.
            return Choice<T>(string.Empty);
        }

        /// <summary>
        /// <para>This method serves the same purpose as the corresponding <see cref="Field{T}()"/>
        /// with the exception that <code>TFieldType</code> has to implement <code>IChoiceControl</code>.</para>
        /// </summary>
        /// <typeparam name="T">The type of <seealso cref="IChoiceControl"/> field to add</typeparam>
        /// <param name="field">The field</param>
        /// <returns>IChoiceContext</returns>
        public IChoiceContext Choice<T>(out T field) where T : Field, IChoiceControl, INameable, new()
        {
            Choice<T>(string.Empty);
            field = Builder.CurrentChoice as T;
            return new ChoiceContext(Builder);
        }

        /// <summary>
        /// <para>This method serves the same purpose as the corresponding <see cref="Field{T}()"/>
        /// with the exception that <code>TFieldType</code> has to implement <code>IChoiceControl</code>.</para>
        /// </summary>
        /// <typeparam name="T">The type of <seealso cref="IChoiceControl"/> field to add</typeparam>
        /// <param name="name">The name of the field to add</param>
        /// <param name="field">The field</param>
        /// <returns>IChoiceContext</returns>
        public IChoiceContext Choice<T>(string name, out T field) where T : Field, IChoiceControl, INameable, new()
        {
            if (name == null) throw new ArgumentNullException(nameof(name));

            if (!Builder.IsMounted)
            {
                // This does not search the document; Choice<T>(string) always adds a new field.
                Choice<T>(name);
            }
            else
            {
                var foundField = Builder.Document.GetFirstFieldWithName(name);
                if (foundField != null && !(foundField is T))
                {
                    throw new ArgumentException(
                        $"You tried to map a field that exist in the mounted form with a different type: '{name}' is of type {foundField.GetType().FullName} in mounted form, you tried to map it as {typeof(T).FullName}.");
                }

                field = (T)foundField;
                if (field != null)
                {
                    // As in Field<T>(string, out T), a found choice already sits in the mounted
                    // form, so it is not added again and gets no tab index; it only becomes the
                    // current field.
                    SetCurrentField(field);
                }
                else
                {
                    if (Builder.Mode == FormBuilder.MountMode.Read)
                        throw new ArgumentException($"You tried to map a field that doesn't exist in the mounted form, and MountMode is Read: '{name}'");

                    Choice<T>(name);
                }

                // Needed here because the found-field branch does not go through
                // Choice<T>(string), which is what sets CurrentChoice otherwise.
                Builder.CurrentChoice = Builder.CurrentField as IChoiceControl;
                Builder.CurrentDataGrid = null;
            }
            // Every branch leaves the field in CurrentChoice, so it is read back from there for
            // the out parameter.
            field = (T)Builder.CurrentChoice;
            return new ChoiceContext(Builder);
        }

        DataGridContext AddGrid(string name, string rowName, out DataGrid dataGrid)
        {
            // Only unnamed grids advance the counter, and it is pre-incremented. The first unnamed
            // grid is "grid1" and the next "grid2", whatever named grids come in between.
            name = name ?? $"grid{++Builder.GridCounter}";
            // Goes through Field(name, out ...) so a mounted form reuses its grid of that name.
            Field(name, out dataGrid);
            Builder.CurrentDataGrid = dataGrid;
            // Also runs for a mapped grid, so its row template is renamed to rowName, or to the
            // grid name when rowName is null.
            dataGrid.RowTemplate.Name = rowName ?? name;
            return new DataGridContext(Builder);
        }

        /// <summary>
        /// Adds a data grid to the page. The name of the data grid will be "gridX" where X
        /// is a number that increments with a counter.
        /// </summary>
        /// <returns>IDataGridContext like <see cref="DataGridContext"/></returns>
        public IDataGridContext DataGrid()
        {
            return AddGrid(null, null, out DataGrid dataGrid);
        }

        /// <summary>
        /// Adds a data grid to the page.
        /// </summary>
        /// <param name="name">The name of the data grid to add</param>
        /// <returns>IDataGridContext like <see cref="DataGridContext"/></returns>
        public IDataGridContext DataGrid(string name)
        {
            return AddGrid(name, null, out DataGrid dataGrid);
        }


        /// <summary>
        /// Adds a data grid to the page. 
        /// </summary>
        /// <param name="dataGrid">The newly added data grid.</param>
        /// <returns>IDataGridContext like <see cref="DataGridContext"/></returns>
        public IDataGridContext DataGrid(out DataGrid dataGrid)
        {
            return AddGrid(null, null, out dataGrid);
        }

        /// <summary>
        /// Adds a data grid to the page
        /// </summary>
        /// <param name="name">The name of the data grid. Use this when working with a form that
        /// has already been mounted that you wish to modify.</param>
        /// <param name="dataGrid">The newly added data grid.</param>
        /// <returns>IDataGridContext like <see cref="DataGridContext"/></returns>
        public IDataGridContext DataGrid(string name, out DataGrid dataGrid)
        {
            return AddGrid(name, null, out dataGrid);
        }

        /// <summary>
        /// Adds a data grid to the page. 
        /// </summary>
        /// <param name="name">The name of the data grid.</param>
        /// <param name="rowName">The name of the row added when using the <see cref="AddRow(string)"/>  method.</param>
        /// <param name="dataGrid">The newly added data grid.</param>
        /// <returns>IDataGridContext like <see cref="DataGridContext"/></returns>
        public IDataGridContext DataGrid(string name, string rowName, out DataGrid dataGrid)
        {
            return AddGrid(name, rowName, out dataGrid);
        }

        /// <summary>
        /// Adds a path navigator to the page. A path navigator contains a list of paths so that filling it out
        /// consists of a wizard where a set of questions are filled in, and depending on the answer, a new set
        /// of questions will appear.
        /// </summary>
        /// <returns>IPathContext</returns>
        public IPathContext PathNavigator()
        {
            Choice<PathNavigatorControl>();

            return new PathContext(Builder);
        }

        /// <summary>
        /// Adds a path navigator to the page.
        /// </summary>
        /// <param name="name">The name of the path navigator to add</param>
        /// <param name="pathNavigatorControl">The path navigator newly created by this method.</param>
        /// <returns>IPathContext</returns>
        public IPathContext PathNavigator(string name, out PathNavigatorControl pathNavigatorControl)
        {
            Choice<PathNavigatorControl>(name);
            pathNavigatorControl = Builder.CurrentChoice as PathNavigatorControl;

            return new PathContext(Builder);
        }

        /// <summary>
        /// Adds a path navigator to the page.
        /// </summary>
        /// <param name="name">The name of the path navigator to add</param>
        /// <returns>IPathContext</returns>
        public IPathContext PathNavigator(string name)
        {
            Choice<PathNavigatorControl>(name);

            return new PathContext(Builder);
        }


        /// <summary>
        /// Adds a path navigator to the page.
        /// </summary>
        /// <param name="pathNavigatorControl">The newly created path navigator</param>
        /// <returns>IPathContext</returns>
        public IPathContext PathNavigator(out PathNavigatorControl pathNavigatorControl)
        {
            Choice<PathNavigatorControl>();
            pathNavigatorControl = (PathNavigatorControl)Builder.CurrentChoice;

            return new PathContext(Builder);
        }

        /// <summary>
        /// Requires the current choice to be a path navigator. CurrentChoice survives field
        /// additions, so Path can follow fields added inside the previous path.
        /// </summary>
        private PathNavigatorOption AddPath(string name)
        {
            var currentPathNavigator = Builder.CurrentChoice as PathNavigatorControl;

            if (currentPathNavigator == null)
                throw new InvalidOperationException("Cannot invoke " + nameof(Path) + " here. Not in the context of a " + nameof(PathNavigatorControl) + ".");

            // The default name counts every path in the document, not just this navigator's paths.
            // With three paths already present, this one is "Path4".
            if (string.IsNullOrEmpty(name))
                name = $"Path{Builder.Document.PathList.Count + 1}";

            // If Options contains anything, we create a new child for the current path,
            // Otherwise time we're added a path to the path navigator, we'll end up creating
            // a path for each path. The behavior of a path navigator is to create a path and all
            // paths must be children of the root path.
            if (currentPathNavigator.Options.Count > 0)
                Builder.CurrentPath = Builder.CurrentPath.Parent;

            // The navigator's own path is the parent, so the paths of one navigator are siblings.
            // A navigator placed inside a path nests its paths one level deeper.
            var newPath = new DOM.Path(name, Builder.CurrentPath);

            Log.DebugFormat("Created path '{0}' as child of path '{1}'", newPath, newPath.Parent);

            // Pages added from here on go into the new path, until the next Path call or
            // EndPathNavigator.
            Builder.CurrentPath = newPath;

            var option = new PathNavigatorOption(name, name, newPath, currentPathNavigator);

            currentPathNavigator.Options.Add(option);

            Builder.Document.PathList.Add(newPath);

            // Set after the add, so the index is the new path's position in the document's path
            // list.
            newPath.PathLocation.PathIndex = Builder.Document.PathList.IndexOf(newPath);

            Builder.CurrentDataGrid = null;

            newPath.ParentOption = option;

            return option;
        }

        /// <summary>
        /// Adds a new path with a name to the path navigator. The path navigator must
        /// be the current element.
        /// </summary>
        /// <param name="name">The name of the path.</param>
        /// <returns><see cref="IPathContext"/>, like <see cref="PathContext"/></returns>
        public IPathContext Path(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));

            AddPath(name);

            return new PathContext(Builder);
        }

        /// <summary>
        /// Adds a new path to the path navigator with a default name if the path navigator
        /// is the current element.
        /// </summary>
        /// <returns><see cref="IPathContext"/>, like <see cref="PathContext"/></returns>
        public IPathContext Path()
        {
            AddPath(null);

            return new PathContext(Builder);
        }

        /// <summary>
        /// Add a new path to the path navigator with a specified name if
        /// the path navigator is the current element.
        /// </summary>
        /// <param name="name">The name of the path to add.</param>
        /// <param name="option">The newly added <see cref="PathNavigatorOption"/>.</param>
        /// <returns><see cref="IPathContext"/>, like <see cref="PathContext"/></returns>
        public IPathContext Path(string name, out PathNavigatorOption option)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));

            option = AddPath(name);

            return new PathContext(Builder);
        }


        /// <summary>
        /// Ends the path navigator on the current page. Also sets the
        /// page on which the path navigator is located to the current page.
        /// So untill another page is created with <see cref="FormContext.Page()"/>,
        /// all additions (like <see cref="Field{T}()"/> will happen on this page.
        /// </summary>
        /// <returns>IPageContext</returns>
        public IPageContext EndPathNavigator()
        {
            // Assumes at least one Path call since the navigator was added. CurrentPath is then
            // one of its paths, and one step up is the path that holds the navigator. The page
            // made current is that path's last section, which it must have.
            Log.DebugFormat("EndPathNavigator - current path moved from {0} to {1}", Builder.CurrentPath, Builder.CurrentPath.Parent);

            Builder.CurrentPath = Builder.CurrentPath.Parent;
            Builder.CurrentPage = Builder.CurrentPath.Sections[Builder.CurrentPath.Sections.Count - 1];

            return this;
        }

        /// <summary>
        /// Creates a new panel. The context where this is called from
        /// has to be a <see cref="PageContext"/>.
        /// </summary>
        /// <returns><see cref="IPageContext"/></returns>
        public IPageContext Panel()
        {
            return Panel(out Panel ignored);
        }

        /// <summary>
        /// Creates a new panel. The context where this is called from
        /// has to be a <see cref="PageContext"/>.
        /// </summary>
        /// <param name="panel">The newly created panel</param>
        /// <returns><see cref="IPageContext"/></returns>
        public IPageContext Panel(out Panel panel)
        {
            // AddField places the panel inside any open panel first, so pushing it afterwards
            // nests it. A new page clears the whole stack.
            panel = new Panel();
            AddField(panel);
            Builder.CurrentPanel = panel;
            Builder.PanelStack.Push(panel);
            return this;
        }

        /// <summary>
        /// Creates a new named panel. The context where this is called from
        /// has to be a <see cref="PageContext"/>.
        /// </summary>
        /// <param name="name">The name of the panel, for instance "RentApartmentInNewYork"</param>
        /// <param name="panel">The newly created panel</param>
        /// <returns><see cref="IPageContext"/></returns>
        public IPageContext Panel(string name, out Panel panel)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            // This method sets the panel as current

            Field(name, out panel);
            // Field(name, out ...) may return a panel from the mounted form; either way it becomes
            // the current panel.
            Builder.CurrentPanel = panel;
            Builder.CurrentPanel.Name = name;
            Builder.PanelStack.Push(panel);
            return this;
        }

        /// <summary>
        /// Creates a new panel with a name. The context where this is called from
        /// has to be a <see cref="PageContext"/>.
        /// </summary>
        /// <param name="name">The name of the panel, for instance "RentApartmentInNewYork"</param>
        /// <returns><see cref="IPageContext"/></returns>
        public IPageContext Panel(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));

            return Panel(name, out var panel);
        }

        /// <summary>
        /// Assign properties to the current <see cref="Section"/> (page), like changing the page margins.
        /// </summary>
        /// <param name="properties">The action to perform on the current <see cref="Section"/>.</param>
        /// <returns>IPageContext on which the Properties method was invoked on.</returns>
        public IPageContext Properties(Action<Section> properties)
        {
            if (properties == null) throw new ArgumentNullException(nameof(properties));

            properties(Builder.CurrentPage);
            return this;
        }

        /// <summary>
        /// Assign properties to the current page, like changing the page margins.
        /// </summary>
        /// <param name="properties">The action to perform on a newly added page element.</param>
        /// <param name="propertyLayer">The layer to add the properties to.</param>
        /// <returns>IPageContext on which the Properties method was invoked on.</returns>
        public IPageContext Properties(string propertyLayer, Action<Section> properties)
        {
            if (properties == null) throw new ArgumentNullException(nameof(properties));

            Builder.PropertyLayerManager.CurrentLayer = propertyLayer;
            properties(Builder.CurrentPage);
            Builder.PropertyLayerManager.CurrentLayer = null;

            return this;
        }

        /// <summary>
        /// Adds a section group in the context of a page. A section group is a way
        /// to group different pages (like in the driver licence letter where you have
        /// two pages: french, and english). The group has to be ended using <see cref="PageContext.EndPageGroup"/>.
        /// </summary>
        /// <returns>The newly created section group</returns>
        public IPageContext PageGroup()
        {
            return PageGroup(out SectionGroup ignored);
        }

        /// <summary>
        /// Adds a section group in the context of a page. A section group is a way
        /// to group different pages (like in the driver licence letter where you have
        /// two pages: french, and english). The group has to be ended using <see cref="PageContext.EndPageGroup"/>.
        /// </summary>
        /// <param name="group">The newly created section group</param>
        /// <returns>The newly created section group</returns>
        public IPageContext PageGroup(out SectionGroup group)
        {
            Builder.PageGroup(out group);
            return this;
        }

        /// <summary>
        /// Ends the current page group. New pages will no longer be added to the page group.
        /// </summary>
        /// <returns>The newly created section group</returns>
        public IPageContext EndPageGroup()
        {
            // Only detaches the group. Pages added afterwards go straight into the current path.
            Builder.CurrentSectionGroup = null;
            return this;
        }
    }
}
