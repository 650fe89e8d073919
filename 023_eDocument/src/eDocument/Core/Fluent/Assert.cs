/*
 * Provides fluent test assertions, started by the static Using overloads, over three subjects:
 * form model values, process run results, and XML documents given directly or generated from a
 * form and optionally passed through an XSLT. Model-side steps return new builders carrying the
 * same model and a field identificator, which Row() sets to scope checks to one grid row instance
 * and advances row by row. Process chains carry an index into the ordered action results. XML
 * chains share one XmlAsserter that applies the XSLT once on first use, tracks a context node and
 * the asserted XPaths, and builds statement text for failure messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using eDocument.Controls;
using eDocument.Core.Asserts;
using eDocument.Core.Model;
using NUnit.Framework;
using System.Xml;
using eDocument.DOM;
using AssertionException = NUnit.Framework.AssertionException;
using System.Linq.Expressions;
using log4net;
using Antlr4.StringTemplate;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Static entry points for the fluent chains; the nested types are the steps those chains
    /// return.
    /// </summary>
    public sealed class Assert
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Assert).FullName);

        /// <summary>
        /// Starts a model chain with a null identificator, so the first That calls read field
        /// values outside any grid row; a null model is rejected here rather than when a value is
        /// first read.
        /// </summary>
        public static AssertBuilder Using(ICoreModel model)
        {
            if (model == null) throw new ArgumentNullException("model");
            Log.DebugFormat("Asserting model");

            return new AssertBuilder(model, null);
        }

        /// <summary>
        /// Starts a process chain at index -1, before the first action, so the first argument-less
        /// Action() call lands on result 0.
        /// </summary>
        public static ProcessAsserter Using(ProcessResult result)
        {
            if (result == null) throw new ArgumentNullException("result");
            Log.DebugFormat("Asserting processResult");

            return new ProcessAsserter(result);
        }

        /// <summary>
        /// Uses no model and EmptyNode; the field-based IsEqualTo overloads that need a model then
        /// throw InvalidOperationException, so this chain suits literal values, predicates and
        /// existence or count checks.
        /// </summary>
        public static XmlAsserter Using(XmlDocument xml)
        {
            return Using(xml, (CoreModel) null, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
        }

        /// <summary>
        /// Defaults to EmptyNode: an empty field is expected to appear as one existing node with no
        /// content.
        /// </summary>
        public static XmlAsserter Using(XmlDocument xml, CoreModel model)
        {
            return Using(xml, model, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
        }

        /// <summary>
        /// The XML is asserted as given; no XSLT can be attached on this path, and there is no
        /// context node or parent asserter. A null document is rejected by the XmlAsserter
        /// constructor.
        /// </summary>
        public static XmlAsserter Using(XmlDocument xml, CoreModel model, XmlAsserter.XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour)
        {
            Log.DebugFormat("Asserting xmlDocument");
            return new XmlAsserter(xml, model, emptyFieldBehaviour, null, null);
        }

        /// <summary>
        /// The form overloads all funnel into the five-argument version; an omitted XSLT means the
        /// generated XML is asserted untransformed, omitted arguments pass a null XsltArgumentList,
        /// and the default empty-field behaviour is EmptyNode.
        /// </summary>
        public static XmlAsserter Using(priroRo form, CoreModel model)
        {
            return Using(form, model, (XslCompiledTransform) null, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
        }

        public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl)
        {
            return Using(form, model, xsl, (XsltArgumentList) null, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
        }

        public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl, XmlAsserter.XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour)
        {
            return Using(form, model, xsl, (XsltArgumentList) null, emptyFieldBehaviour);
        }

        /// <summary>
        /// Supplying xslArgs also enables If(string) parameter tests on XPath asserters; with null
        /// XslArgs those conditions are never true.
        /// </summary>
        public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl, XsltArgumentList xslArgs)
        {
            return Using(form, model, xsl, xslArgs, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
        }

        /// <summary>
        /// Builds the XML from the form and model right away but only stores the XSLT and its
        /// arguments; the transform runs lazily on the first That, Inside, If, EndIf or
        /// IsTerminated call and then replaces Xml.
        /// </summary>
        public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl, XsltArgumentList xslArgs, XmlAsserter.XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour)
        {
            if (form == null) throw new ArgumentNullException("form");
            if (model == null) throw new ArgumentNullException("model");

            var xml = form.GetXml(model);
            Log.DebugFormat("Asserting xml generated from form");

            // The initializer sets the XSLT properties that EnsureXslTransform reads later.
            return new XmlAsserter(xml, model, emptyFieldBehaviour, null, null) { XslArgs = xslArgs, Xsl = xsl };
        }

        /// <summary>
        /// Runs the XSLT on an in-memory copy: the document is serialized to a stream, rewound and
        /// read as an XPathDocument, then the transform writes text into a second stream that is
        /// rewound and parsed into a new XmlDocument. The input document is left as it is; the
        /// caller replaces its reference with the returned one.
        /// </summary>
        private static XmlDocument Transform(XmlDocument xml, XslCompiledTransform xsl, XsltArgumentList xslArgs)
        {
            var inputStream = new MemoryStream();
            xml.Save(inputStream);
            inputStream.Flush();
            // Rewinding is required because XPathDocument reads from the current position, which
            // after Save is the end of the stream.
            inputStream.Position = 0;
            var input = new XPathDocument(inputStream);

            var outputStream = new MemoryStream();
            var writer = new StreamWriter(outputStream);
            xsl.Transform(input, xslArgs, writer);
            // Rewinds the output so Load parses from the start of what the transform wrote.
            writer.BaseStream.Position = 0;

            var result = new XmlDocument();
            // With no resolver, external references in the transform output are not fetched while
            // loading.
            result.XmlResolver = null;
            result.Load(writer.BaseStream);
            return result;
        }

        /// <summary>
        /// Common state for the model-side asserters: the model values are read from, and the
        /// identificator that, when set, targets one grid row instance; derived steps pass both on
        /// to the builder they return.
        /// </summary>
        public abstract class AssertBase
        {
            /// <summary>
            /// Null at the top level; Row() sets it to a FieldIdentificator for a specific row
            /// instance, and row-level checks read field values through it.
            /// </summary>
            internal IFieldIdentificator CurrentIdentificator;
            internal IFieldContainer CurrentContainer;
            
            protected ICoreModel Model { get; set; }

            protected AssertBase(ICoreModel model, IFieldIdentificator identificator)
            {
                Model = model;
                CurrentIdentificator = identificator;
            }
        }

        /// <summary>
        /// Shared That surface of AssertBuilder and RowAsserter, so a row chain can switch back to
        /// top-level checks with the same calls.
        /// </summary>
        public interface IAssertBuilder
        {
            ValueAsserter<T> That<T>(params IInputOfType<T>[] input);
            ValueAsserter<string> That(params TextBox[] input);
            ValueAsserter<int> That(params NumberBox[] input);
            ValueAsserter<double> That(params CurrencyBox[] input);
            ValueAsserter<DateTime> That(params DateBox[] input);
            DataGridAsserter That(DataGrid grid);
            DocumentAsserter That(priroRo form);
            OptionAsserter That(params FieldOption[] option);
        }

        /// <summary>
        /// Entry step of a model chain; each That overload picks an asserter for the given control
        /// kind and hands over the model and current identificator.
        /// </summary>
        public class AssertBuilder : AssertBase, IAssertBuilder
        {
            internal AssertBuilder(ICoreModel model, IFieldIdentificator container)
                : base(model, container)            
            {   
            }

            #region That<T>
            /// <summary>
            /// Rejects null and empty arrays, so every later assertion checks at least one input;
            /// all inputs in the array are checked against the same expectation.
            /// </summary>
            public ValueAsserter<T> That<T>(params IInputOfType<T>[] input)
            {
                if (input == null) throw new ArgumentNullException("input");
                if (input.Length == 0) throw new ArgumentException("input cannot be an empty array.", "input");
                return new ValueAsserter<T>(Model, CurrentIdentificator, input);
            }

            /// <summary>
            /// The typed overloads map each control kind to a value type by calling the generic
            /// version: TextBox to string, NumberBox to int, CurrencyBox to double, DateBox to
            /// DateTime.
            /// </summary>
            public ValueAsserter<string> That(params TextBox[] input)
            {
                return That<string>(input);
            }

            public ValueAsserter<int> That(params NumberBox[] input)
            {
                return That<int>(input);
            }

            public ValueAsserter<double> That(params CurrencyBox[] input)
            {
                return That<double>(input);
            }

            public ValueAsserter<DateTime> That(params DateBox[] input)
            {
                return That<DateTime>(input);
            }
            #endregion

            /// <summary>
            /// Grid asserters start with a null identificator, so the first Row() call lands on the
            /// first row instance whatever row this builder was scoped to.
            /// </summary>
            public DataGridAsserter That(DataGrid grid)
            {
                if (grid == null) throw new ArgumentNullException("grid");
                return new DataGridAsserter(Model, grid, null);
            }

            /// <summary>
            /// Document checks start unscoped; the current identificator is not passed on.
            /// </summary>
            public DocumentAsserter That(priroRo form)
            {
                if (form == null) throw new ArgumentNullException("form");
                return new DocumentAsserter(Model, form);
            }

            /// <summary>
            /// Option checks keep the current identificator, so inside a row chain they target the
            /// options of that row instance.
            /// </summary>
            public OptionAsserter That(params FieldOption[] option)
            {
                if (option == null) throw new ArgumentNullException("option");
                if (option.Length == 0) throw new ArgumentException("option.Length cannot be 0", "option");
                return new OptionAsserter(Model, CurrentIdentificator, option);
            }
        }

        /// <summary>
        /// Each method returns a fresh AssertBuilder, so the chain can continue with another That.
        /// </summary>
        public interface IValueAsserter<T> { AssertBuilder IsEqualTo(T expectedValue); AssertBuilder IsEmpty(); AssertBuilder IsNotEmpty(); AssertBuilder Is(Predicate<T> predicate); AssertBuilder Is(Predicate<T> predicate, string message); }

        /// <summary>
        /// Applies one expectation to every input captured by That, reading each through the model
        /// and identificator; afterwards it returns a new AssertBuilder with the same scope so the
        /// chain can continue.
        /// </summary>
        public class ValueAsserter<T> : AssertBase, IValueAsserter<T>
        {
            private readonly IInputOfType<T>[] _input;

            internal ValueAsserter(ICoreModel model, IFieldIdentificator identificator, params IInputOfType<T>[] input)
                : base(model, identificator)
            {
                _input = input;
            }

            /// <summary>
            /// Every input must equal the same expected value; e.g. That(a, b).IsEqualTo(3) checks
            /// a against 3 and then b against 3.
            /// </summary>
            public AssertBuilder IsEqualTo(T expectedValue)
            {
                foreach (var input in _input)
                    AssertValue.AreEqual(expectedValue, input, Model, CurrentIdentificator);

                return new AssertBuilder(Model, CurrentIdentificator);
            }

            public AssertBuilder IsEmpty()
            {
                foreach (var input in _input)
                    AssertValue.IsEmpty(input, Model, CurrentIdentificator);

                return new AssertBuilder(Model, CurrentIdentificator);
            }

            public AssertBuilder IsNotEmpty()
            {
                foreach (var input in _input)
                    AssertValue.IsNotEmpty(input, Model, CurrentIdentificator);

                return new AssertBuilder(Model, CurrentIdentificator);
            }

            public AssertBuilder Is(Predicate<T> predicate)
            {
                return Is(predicate, null);
            }

            /// <summary>
            /// Reads each input's value in array order and fails on the first one the predicate
            /// rejects. A non-empty message is used as a format string with the value as {0}, e.g.
            /// "was {0}" with value 7 gives "was 7", so literal braces in it make string.Format
            /// throw; an empty message shows as "[no message]".
            /// </summary>
            public AssertBuilder Is(Predicate<T> predicate, string message)
            {
                if (predicate == null) throw new ArgumentNullException("predicate");

                foreach (var input in _input)
                {
                    var value = input.GetValue(Model, CurrentIdentificator);
                    if (!predicate(value))
                        NUnit.Framework.Assert.Fail("Predicate returned false for field {0} with value {1} - {2}", input, value, 
                            !string.IsNullOrEmpty(message) 
                            ? string.Format(message, value) 
                            : "[no message]");
                }

                return new AssertBuilder(Model, CurrentIdentificator);
            }

            /// <summary>
            /// Always true, so a finished chain can be used where a bool is expected; it carries no
            /// test result.
            /// </summary>
            public static implicit operator bool(ValueAsserter<T> asserter)
            {
                return true;
            }
        }

        /// <summary>
        /// Grid navigation shared by DataGridAsserter and RowAsserter: Row() advances the
        /// identificator to the next row instance, and Row(values) also compares every column of
        /// that row.
        /// </summary>
        public abstract class DataGridAsserterBase : AssertBase
        {
            private static readonly ILog Log = LogManager.GetLogger(typeof(DataGridAsserterBase).FullName);

            protected DataGrid Grid { get; private set; }

            protected DataGridAsserterBase(ICoreModel model, DataGrid grid, IFieldIdentificator identificator)
                : base(model, identificator)
            {
                Grid = grid;
            }

            /// <summary>
            /// Finds the next row by position: with no identificator it returns the first row
            /// instance, otherwise it locates the instance whose RowInstanceID equals the
            /// identificator's OuterGuid and takes the one after it. Example with rows A, B, C:
            /// null gives A, A gives B, B gives C, and C throws because it is the last row.
            /// </summary>
            public RowAsserter Row()
            {
                if (Grid == null) throw new InvalidOperationException("Cannot assert row when no grid is set. Invoke That(DataGrid) before invoking Row().");
                var rowInstances = Grid.GetRowInstances(Model);

                if (rowInstances == null || rowInstances.Length == 0)
                    throw new InvalidOperationException(string.Format("No rows in grid {0}.", Grid));

                string identificatorRowInstanceID = null;

                if (CurrentIdentificator == null)
                    identificatorRowInstanceID = rowInstances[0].RowInstanceID;
                else
                {
                    // Checking the last row first keeps the loop below from indexing past the
                    // array end when the current row is the last one.
                    if (CurrentIdentificator.OuterGuid == rowInstances[rowInstances.Length - 1].RowInstanceID)
                        throw new InvalidOperationException(string.Format("No more rows in grid {0}. Currently at rowIndex {1}.", Grid, rowInstances.Length - 1));
                    
                    // If OuterGuid matches no row instance the loop finds nothing, the ID stays
                    // null, and the returned RowAsserter carries a FieldIdentificator built from
                    // null.
                    for (int rowInstanceIndex = 0; rowInstanceIndex < rowInstances.Length; rowInstanceIndex++ )
                        if (CurrentIdentificator.OuterGuid == rowInstances[rowInstanceIndex].RowInstanceID)
                        {
                            identificatorRowInstanceID = rowInstances[rowInstanceIndex + 1].RowInstanceID;
                            break;
                        }
                }

                Log.DebugFormat("Moving into row {0}.", identificatorRowInstanceID);
                return new RowAsserter(Model, Grid, new FieldIdentificator(identificatorRowInstanceID));
            }

            /// <summary>
            /// Moves to the next row like Row() and checks it against one value per column in
            /// template order; each non-null value is compared as its ToString() text, null as
            /// null. Example: Row("Oslo", 3) on a two-column grid compares column 0 with "Oslo" and
            /// column 1 with "3".
            /// </summary>
            public RowAsserter Row(params object[] values)
            {
                if (values == null) throw new ArgumentNullException("values");
                if (values.Length == 0) throw new ArgumentException("values");

                if (Grid == null) throw new InvalidOperationException("Cannot assert row when no grid is set. Invoke That(DataGrid) before invoking Row().");

                // The value count must equal the row template's column count, so every column
                // needs an entry.
                if (Grid.RowTemplate.RowColumns.Count != values.Length)
                    throw new ArgumentException(string.Format("The number of values must match the number of columns in the row. Number of params: {0} - number of columns in {1}: {2}", values.Length, Grid, Grid.RowTemplate.RowColumns.Count));
                
                // Navigation runs before any comparison, so the identificator used below belongs
                // to the newly selected row.
                var rowAsserter = Row();

                for (int columnIndex = 0; columnIndex < Grid.RowTemplate.RowColumns.Count; columnIndex++)
                {
                    var rowColumn = (RowColumn) Grid.RowTemplate.RowColumns[columnIndex];
                    AssertValue.AreEqual(values[columnIndex] != null ? values[columnIndex].ToString() : null, rowColumn.Field, Model, rowAsserter.CurrentIdentificator);
                }

                return rowAsserter;
            }
        }

        /// <summary>
        /// Grid-level step returned by That(DataGrid); it can count rows or, through the base
        /// class, enter the first row.
        /// </summary>
        public class DataGridAsserter : DataGridAsserterBase
        {
            internal DataGridAsserter(ICoreModel model, DataGrid grid, IFieldIdentificator identificator)
                : base(model, grid, identificator)
            {
            }

            /// <summary>
            /// Negative counts are rejected before calling AssertGrid; the returned builder keeps
            /// this asserter's identificator, which is null when it was created by That(DataGrid).
            /// </summary>
            public AssertBuilder ContainsRows(int expectedRowCount)
            {
                if (expectedRowCount < 0) throw new ArgumentException("Argument must be 0 or a positive value.", "expectedRowCount");
                AssertGrid.ContainsRows(Grid, expectedRowCount, Model);
                return new AssertBuilder(Model, CurrentIdentificator);
            }
        }

        /// <summary>
        /// Step scoped to one row instance: Column overloads check fields through the row
        /// identificator, Row() advances to the following row, and the That overloads leave the row
        /// for top-level checks.
        /// </summary>
        public class RowAsserter : DataGridAsserterBase, IAssertBuilder
        {
            internal RowAsserter(ICoreModel model, DataGrid grid, IFieldIdentificator identificator)
                : base(model, grid, identificator)
            {   
            }

            #region Cell.That<T>
            /// <summary>
            /// Column checks keep the row identificator so the field value is read from this row
            /// instance; as with That&lt;T&gt;, null and empty arrays are rejected.
            /// </summary>
            public RowColumnValueAsserter<T> Column<T>(params IInputOfType<T>[] input)
            {
                if (input == null) throw new ArgumentNullException("input");
                if (input.Length == 0) throw new ArgumentException("input cannot be an empty array.", "input");
                return new RowColumnValueAsserter<T>(Model, Grid, CurrentIdentificator, input);
            }

            public RowColumnValueAsserter<string> Column(params TextBox[] input)
            {
                return Column<string>(input);
            }

            public RowColumnValueAsserter<int> Column(params NumberBox[] input)
            {
                return Column<int>(input);
            }

            public RowColumnValueAsserter<double> Column(params CurrencyBox[] input)
            {
                return Column<double>(input);
            }

            public RowColumnValueAsserter<DateTime> Column(params DateBox[] input)
            {
                return Column<DateTime>(input);
            }
            #endregion

            #region Cell.That(FieldOption)
            /// <summary>
            /// Option columns are checked for selection within this row instance.
            /// </summary>
            public RowColumnOptionAsserter Column(params FieldOption[] option)
            {
                if (option == null) throw new ArgumentNullException("option");
                if (option.Length == 0) throw new ArgumentException("option");
                return new RowColumnOptionAsserter(Model, Grid, CurrentIdentificator, option);
            }
            #endregion

            #region Grid.That<T>
            /// <summary>
            /// Passes a null identificator, leaving the row scope so the inputs are read as
            /// top-level fields.
            /// </summary>
            public new ValueAsserter<T> That<T>(params IInputOfType<T>[] input)
            {
                if (input == null) throw new ArgumentNullException("input");
                return new ValueAsserter<T>(Model, null, input);
            }

            /// <summary>
            /// Starts on a grid again from its first row, whichever row this asserter was on.
            /// </summary>
            public new DataGridAsserter That(DataGrid grid)
            {
                if (grid == null) throw new ArgumentNullException("grid");
                return new DataGridAsserter(Model, grid, null);
            }

            public new DocumentAsserter That(priroRo form)
            {
                if (form == null) throw new ArgumentNullException("form");
                return new DocumentAsserter(Model, form);
            }

            /// <summary>
            /// Unlike the value overloads, options keep CurrentIdentificator and so stay scoped to
            /// the current row.
            /// </summary>
            public new OptionAsserter That(params FieldOption[] option)
            {
                if (option == null) throw new ArgumentNullException("option");
                if (option.Length == 0) throw new ArgumentException("option.Length cannot be 0", "option");
                return new OptionAsserter(Model, CurrentIdentificator, option);
            }

            public new ValueAsserter<string> That(params TextBox[] input)
            {
                return That<string>(input);
            }

            public new ValueAsserter<int> That(params NumberBox[] input)
            {
                return That<int>(input);
            }

            public new ValueAsserter<double> That(params CurrencyBox[] input)
            {
                return That<double>(input);
            }

            public new ValueAsserter<DateTime> That(params DateBox[] input)
            {
                return That<DateTime>(input);
            }
            #endregion

            /// <summary>
            /// Always true; lets a row chain be used where a bool is expected.
            /// </summary>
            public static implicit operator bool(RowAsserter asserter)
            {
                return true;
            }
        }

        /// <summary>
        /// Base of the column steps; it keeps the grid so they can return a RowAsserter on the same
        /// grid and row.
        /// </summary>
        public abstract class GridAsserter : AssertBase
        {
            protected readonly DataGrid Grid;

            protected GridAsserter(ICoreModel model, DataGrid grid, IFieldIdentificator identificator)
                : base(model, identificator)
            {
                Grid = grid;
            }
        }

        /// <summary>
        /// After the checks it returns a RowAsserter with the same identificator, so further Column
        /// calls target the same row and Row() moves on from it.
        /// </summary>
        public class RowColumnOptionAsserter : GridAsserter
        {
            private readonly FieldOption[] _option;

            internal RowColumnOptionAsserter(ICoreModel model, DataGrid grid, IFieldIdentificator identificator, FieldOption[] option)
                : base(model, grid, identificator)
            {
                _option = option;
            }

            public RowAsserter IsSelected()
            {
                foreach (var option in _option)
                    AssertChoice.IsSelected(option, Model, CurrentIdentificator);

                return new RowAsserter(Model, Grid, CurrentIdentificator);
            }

            public RowAsserter IsNotSelected()
            {
                foreach (var option in _option)
                    AssertChoice.IsNotSelected(option, Model, CurrentIdentificator);

                return new RowAsserter(Model, Grid, CurrentIdentificator);
            }
        }

        /// <summary>
        /// Returns a RowAsserter with the unchanged identificator after each check, e.g.
        /// Row().Column(a).IsEqualTo("x").Column(b).IsEmpty() checks both fields in the same row.
        /// </summary>
        public class RowColumnValueAsserter<T> : GridAsserter
        {
            private readonly IInputOfType<T>[] _input;

            internal RowColumnValueAsserter(ICoreModel model, DataGrid grid, IFieldIdentificator identificator, params IInputOfType<T>[] input)
                : base(model, grid, identificator)
            {
                _input = input;
            }

            public RowAsserter IsEqualTo(T expectedValue)
            {
                foreach (var input in _input)
                    AssertValue.AreEqual(expectedValue, input, Model, CurrentIdentificator);

                return new RowAsserter(Model, Grid, CurrentIdentificator);
            }

            public RowAsserter IsEmpty()
            {
                foreach (var input in _input)
                    AssertValue.IsEmpty(input, Model, CurrentIdentificator);

                return new RowAsserter(Model, Grid, CurrentIdentificator);
            }

            public RowAsserter IsNotEmpty()
            {
                foreach (var input in _input)
                    AssertValue.IsNotEmpty(input, Model, CurrentIdentificator);

                return new RowAsserter(Model, Grid, CurrentIdentificator);
            }
        }

        /// <summary>
        /// Navigation check for a whole form; Model must be a CoreModel instance because it is cast
        /// before calling AssertNavigation, and any other ICoreModel makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public class DocumentAsserter : AssertBase
        {
            private readonly priroRo _form;

            internal DocumentAsserter(ICoreModel model, priroRo form)
                : base(model, null)
            {
                _form = form;
            }

            /// <summary>
            /// Hands the form, model and expected sections to AssertNavigation; the returned
            /// builder starts unscoped.
            /// </summary>
            public AssertBuilder Navigates(params Section[] pages)
            {
                AssertNavigation.Is(_form, (CoreModel) Model, pages);
                return new AssertBuilder(Model, null);
            }
        }

        /// <summary>
        /// Checks the selection state of each given option through the current identificator, so a
        /// row-scoped chain checks the options of that row.
        /// </summary>
        public class OptionAsserter : AssertBase
        {
            private readonly FieldOption[] _option;

            internal OptionAsserter(ICoreModel model, IFieldIdentificator identificator, FieldOption[] option)
                : base(model, identificator)
            {
                _option = option;
            }

            public AssertBuilder IsSelected()
            {
                foreach (var option in _option)
                    AssertChoice.IsSelected(option, Model, CurrentIdentificator);

                return new AssertBuilder(Model, CurrentIdentificator);
            }

            public AssertBuilder IsNotSelected()
            {
                foreach (var option in _option)
                    AssertChoice.IsNotSelected(option, Model, CurrentIdentificator);

                return new AssertBuilder(Model, CurrentIdentificator);
            }
        }

        /// <summary>
        /// Cursor over a process's action results: the index is the position of the last visited
        /// action and Action() steps one forward. The other lookups jump to an action or item found
        /// by type or instance rather than by position.
        /// </summary>
        public class ProcessAsserter
        {
            private readonly ProcessResult _result;
            /// <summary>
            /// -1 means no action visited yet, so Action() with no arguments starts at index 0.
            /// </summary>
            private readonly int _currentIndex = -1;
            private static readonly ILog Log = LogManager.GetLogger(typeof(ProcessAsserter).FullName);

            internal ProcessAsserter(ProcessResult result)  
            {
                _result = result;
            }

            internal ProcessAsserter(ProcessResult result, int index)
                : this(result)
            {
                _currentIndex = index;
            }

            /// <summary>
            /// Returns the action after the current one. Example with three results: index -1 gives
            /// 0, index 0 gives 1, and index 2 throws. With no results Count - 1 is -1, which
            /// equals the start index, so the first call already throws.
            /// </summary>
            public ActionAsserter Action()
            {
                if (_currentIndex == _result.Results.Count - 1)
                    throw new InvalidOperationException("Cannot move into action. You've reached the last action in the results.");
                
                return new ActionAsserter(_result, _currentIndex + 1);
            }

            /// <summary>
            /// Searches all results, ignoring the current position, for actions of TActionType or a
            /// derived type; exactly one must match. No match throws with the executed action
            /// types, several matches throw with the matching actions.
            /// </summary>
            public ActionAsserter Action<TActionType>() where TActionType : Actions.IAction
            {
                var actionResults = new List<ActionResult>();
                foreach (var actionResult in _result.Results)
                    if (actionResult.Action is TActionType)
                        actionResults.Add(actionResult);

                if (actionResults.Count == 0)
                {
                    // The types come from the ActionTypes dictionary keys, so each executed type
                    // appears once in the message.
                    var actionTypes = new List<Type>(_result.ActionTypes.Keys);
                    throw new ArgumentException(string.Format("The actionType {0} was not executed by the process. Actions of the following types were executed: {1}", typeof(TActionType).FullName, string.Join(", ", actionTypes.ConvertAll<string>(input => input.FullName).ToArray())));
                }

                if (actionResults.Count > 1)
                    throw new ArgumentException(string.Format("Cannot resolve a unique action for the actionType {0}. Multiple actions ({1}) of that type were executed by the process: {2}", typeof(TActionType).FullName, actionResults.Count, string.Join(", ", actionResults.ConvertAll<string>(actionResult => actionResult.Action.ToString()).ToArray())));

                // The asserter is positioned at the match's index, so a later Action() continues
                // with the result after it.
                var actionAsserter = new ActionAsserter(_result, _result.Results.IndexOf(actionResults[0]));
                return actionAsserter;
            }

            /// <summary>
            /// Looks the action up by instance in ResultDictionary and positions on the index of
            /// its result in Results; actions the process never ran are rejected.
            /// </summary>
            public ActionAsserter Action(Actions.IAction action)
            {
                if (action == null) throw new ArgumentNullException("action");
                if (!_result.ResultDictionary.ContainsKey(action)) 
                    throw new ArgumentException(string.Format("The action {0} was not executed by the process.", action), "action");
                
                return new ActionAsserter(_result, _result.Results.IndexOf(_result.ResultDictionary[action]));
            }

            /// <summary>
            /// The item must be registered in the context. An unsuccessful process is reported as
            /// an NUnit AssertionException, so it shows as a failed assertion rather than an
            /// argument error.
            /// </summary>
            public ItemAsserter<TData> Item<TData>(Actions.IResponseItem<TData> item) where TData : class
            {
                if (item == null) throw new ArgumentNullException("item");
                if (!_result.Context.Items.Contains(item)) throw new ArgumentException(string.Format("Context doesn't contain the given item {0}", item));
                if (!_result.IsSuccess) throw new AssertionException(string.Format("Cannot assert item {0} because one or more actions inside the process failed: {1}", item, _result));
                return new ItemAsserter<TData>(_result, item);
            }

            /// <summary>
            /// Finds the single context item of type TItem; zero or several matches throw
            /// ArgumentException listing the types present. The success check runs only after a
            /// unique item is found, so a lookup error is reported even when the process failed.
            /// </summary>
            public ItemAsserter<TData> Item<TItem, TData>()
                where TItem : class, Actions.IResponseItem<TData>
                where TData : class
            {
                var foundItems = new List<TItem>();
                foreach (var item in _result.Context.Items)
                    if (item is TItem)
                        foundItems.Add(item as TItem);
                
                if (foundItems.Count == 0)
                    throw new ArgumentException(string.Format("The itemType {0} was not registered in the process. Items of the following types exists in the context: {1}", typeof(TItem).FullName, string.Join(", ", _result.Context.Items.ConvertAll<string>(item => item.GetType().FullName).ToArray())));
                
                if (foundItems.Count > 1)
                    throw new ArgumentException(string.Format("Cannot resolve a unique item for the itemType {0}. Multiple items ({1}) of that type exists in the context: {2}", typeof(TItem).FullName, foundItems.Count, string.Join(", ", foundItems.ConvertAll<string>(item => item.GetType().FullName).ToArray())));

                Log.DebugFormat("Item<{0}, {1}>() selected item {2}", typeof(TItem).Name, typeof(TData).Name, foundItems[0].GetType().Name);

                if (!_result.IsSuccess) throw new AssertionException(string.Format("Cannot assert item {0} because one or more actions inside the process failed: {1}", foundItems[0], _result));

                var itemAsserter = new ItemAsserter<TData>(_result, foundItems[0]);
                return itemAsserter;
            }
        }

        /// <summary>
        /// Checks one action result at a fixed index; each check returns a ProcessAsserter at the
        /// same index, so the next Action() continues with the following action.
        /// </summary>
        public class ActionAsserter
        {
            private readonly ProcessResult _result;
            private readonly int _currentIndex = -1;
            /// <summary>
            /// Read from the process result on each access rather than cached.
            /// </summary>
            private ActionResult ActionResult { get { return _result.Results[_currentIndex]; } }

            internal ActionAsserter(ProcessResult result, int index)
            {
                _result = result;
                _currentIndex = index;
            }

            public ProcessAsserter IsSuccess()
            {
                AssertActionResult.IsSuccess(_result.Results[_currentIndex]);
                return new ProcessAsserter(_result, _currentIndex);
            }

            public ProcessAsserter IsFailure()
            {
                AssertActionResult.IsFailure(_result.Results[_currentIndex]);
                return new ProcessAsserter(_result, _currentIndex);
            }

            public ProcessAsserter Is(Predicate<ActionResult> predicate)
            {
                return Is(predicate, null);
            }

            /// <summary>
            /// Unlike the ValueAsserter version, the message here is passed as an argument and not
            /// used as a format string.
            /// </summary>
            public ProcessAsserter Is(Predicate<ActionResult> predicate, string message)
            {
                if (predicate == null) throw new ArgumentNullException("predicate");
                if (!predicate(ActionResult)) NUnit.Framework.Assert.Fail("Predicate returned false for action {0} - {1}", ActionResult, message);
                return new ProcessAsserter(_result, _currentIndex);
            }
        }
        
        /// <summary>
        /// Checks the data of one context item; it returns a ProcessAsserter at index -1, so a
        /// following Action() starts again at the first action.
        /// </summary>
        public sealed class ItemAsserter<T> where T : class
        {
            private readonly ProcessResult _result;
            private readonly Actions.IResponseItem<T> _item;
            private static readonly ILog Log = LogManager.GetLogger(typeof(ItemAsserter<T>).FullName);

            internal ItemAsserter(ProcessResult result, Actions.IResponseItem<T> item)
            {
                _result = result;
                _item = item;
            }

            public ProcessAsserter Is(Predicate<T> predicate)
            {
                return Is(predicate, null);
            }

            public ProcessAsserter Is(Predicate<T> predicate, string message)
            {
                if (predicate == null) throw new ArgumentNullException("predicate");

                // The data is fetched from the process context at assertion time and then passed
                // to the predicate.
                var itemValue = _item.GetData(_result.Context);
                Log.DebugFormat("Executing predicate for value {0}", itemValue);

                if (!predicate(itemValue)) 
                    NUnit.Framework.Assert.Fail("Predicate returned false for item {0} - {1}", _item, message);

                return new ProcessAsserter(_result);
            }
        }

        /// <summary>
        /// Holds the XML being checked and the state its XPath steps share: the lazily transformed
        /// document, an optional context node from Inside, the default empty-field behaviour, a
        /// skip flag set by If when its condition is false, and a namespace manager. That() hands
        /// out one XPathAsserter per distinct XPath string.
        /// </summary>
        public class XmlAsserter
        {
            #region XPathAsserterBase
            /// <summary>
            /// Common state for plain and conditional XPath steps. The statement starts as the text
            /// of the chain so far, e.g. That("a/b"), and each step appends its own part so failure
            /// messages show what was being asserted.
            /// </summary>
            public abstract class XPathAsserterBase<TReturn>
            {
                protected XmlAsserter _xmlAsserter;
                protected readonly ICoreModel _model;
                protected string _xpath;
                /// <summary>
                /// Built from the incoming string, so appending here leaves the statement text of
                /// other asserters unchanged.
                /// </summary>
                protected readonly StringBuilder _statement;
                /// <summary>
                /// Shared by reference with the XmlAsserter, so prefixes added later with
                /// WithNamespace apply to existing asserters too.
                /// </summary>
                protected XmlNamespaceManager _namespaceManager;

                /// <summary>
                /// TReturn lets XPathAsserter return the XmlAsserter while ConditionalXPathAsserter
                /// returns itself, so several checks can stay under one condition.
                /// </summary>
                public abstract TReturn IsEqualTo(IConvertible value);
                public abstract TReturn IsEqualTo(InputField field);
                public abstract TReturn IsEqualTo(InputField field, XPathAsserter.EmptyFieldBehaviour behaviour);
                public abstract TReturn IsEqualTo(params object[] values);
                public abstract TReturn IsEqualTo(FieldOption option);
                public abstract TReturn IsEqualTo(params DropDownList[] dropDownLists);
                public abstract TReturn IsEqualTo(MultipleChoiceControl field);
                public abstract TReturn IsEqualTo(MultipleChoiceControl field, XPathAsserter.EmptyFieldBehaviour behaviour);
                public abstract TReturn IsEqualTo(CheckBoxList field);
                public abstract TReturn IsEqualTo(CheckBoxList field, XPathAsserter.EmptyFieldBehaviour behaviour);
                public abstract TReturn Is(Predicate<string> predicate);
                public abstract TReturn Is(Predicate<XmlNode> predicate);
                public abstract TReturn NotExists();
                public abstract TReturn Exists();
                public abstract TReturn IsEmpty();
                public abstract TReturn Count(int count);
                public abstract XPathAsserter Counter(int start);
                public abstract ConditionalXPathAsserter If(FieldOption option);
                /// <summary>
                /// This overload always returns the XmlAsserter, so a conditional asserter leaves
                /// its chain after it.
                /// </summary>
                public abstract XmlAsserter IsEqualTo(InputField field, string oldValue, string newValue);

                protected XPathAsserterBase(XmlAsserter xml, ICoreModel model, string xpath, string statement, XmlNamespaceManager namespaceManager)
                {
                    if (xml == null) throw new ArgumentNullException("xml");
                    if (xpath == null) throw new ArgumentNullException("xpath");

                    _xmlAsserter = xml;
                    _model = model;
                    _xpath = xpath;
                    _statement = new StringBuilder(statement);
                    _namespaceManager = namespaceManager;
                }
            }
            #endregion

            #region XPathAsserter
            /// <summary>
            /// Asserts on the nodes one XPath selects, relative to the XmlAsserter's context node
            /// when one is set. Each operation records its text once with SetOperation, lets Skip()
            /// replace it when the owning asserter is skipped, validates its arguments, compares
            /// against the node's InnerText, and logs an expectation line on success.
            /// </summary>
            public class XPathAsserter : XPathAsserterBase<XmlAsserter>
            {
                private static readonly ILog Log = LogManager.GetLogger(typeof(XPathAsserter).FullName);

                #region Enum: EmptyFieldBehaviour
                /// <summary>
                /// Decides what an empty field should look like in the XML: EmptyNode expects
                /// exactly one matching node with no inner XML, NoNode expects no matching node.
                /// </summary>
                public enum EmptyFieldBehaviour
                {
                    EmptyNode = 1,
                    NoNode = 2,
                }
                #endregion

                /// <summary>
                /// Set by the first operation, so nested calls made by that operation, such as
                /// IsEqualTo delegating to IsEmpty, do not append their own text to the statement.
                /// </summary>
                private bool _isOperationSet;
                /// <summary>
                /// Null until Counter is called; when set, the list overloads fill the XPath's {0}
                /// slot with successive values, incrementing it on each use.
                /// </summary>
                private int? _counter;
                /// <summary>
                /// The expected-* fields record what the last operation compared, for the line
                /// GetExpectationMessage builds.
                /// </summary>
                private string _expectedValue;
                private InputField _expectedField;
                private FieldOption _expectedOption;

                internal XPathAsserter(XmlAsserter xml, ICoreModel model, string xpath, string statement, XmlNamespaceManager namespaceManager) 
                    : base(xml, model, xpath, statement, namespaceManager)
                {   
                }

                private void SetOperation(string operation)
                {
                    if (!_isOperationSet)
                        _statement.Append(operation);
                    
                    _isOperationSet = true;
                }

                /// <summary>
                /// Selects all nodes for the XPath from the context node or, without one, from the
                /// document. No match fails or returns null depending on
                /// throwExceptionWhenNotFound; several matches fail only when
                /// throwExceptionWhenNotUnique is set, otherwise the first node in document order
                /// is returned.
                /// </summary>
                private XmlNode GetCurrentNode(bool throwExceptionWhenNotUnique, bool throwExceptionWhenNotFound)
                {
                    var nodeList = _xmlAsserter.ContextNode == null
                        ? _xmlAsserter.Xml.SelectNodes(_xpath, _namespaceManager)
                        : _xmlAsserter.ContextNode.SelectNodes(_xpath, _namespaceManager);
                    
                    bool foundNode = nodeList != null && nodeList.Count != 0;

                    // The second else binds to the outer if, so the uniqueness check runs only
                    // when nodes were found.
                    if (!foundNode)
                        if (throwExceptionWhenNotFound)
                            NUnit.Framework.Assert.Fail(string.Format("{0} --> No node at XPath '{1}' ", _statement, _xpath));
                        else return null;
                    
                    else if (throwExceptionWhenNotUnique && nodeList.Count > 1)
                        NUnit.Framework.Assert.Fail(string.Format("{0} --> Multiple nodes ({1}) at XPath '{2}' with values {3}", _statement, nodeList.Count, _xpath, GetNodeListValues(nodeList)));
                    
                    // Assert.Fail throws, so this line runs only when at least one node was found
                    // and uniqueness passed or was not required.
                    return nodeList[0];
                }

                /// <summary>
                /// Quotes each node's InnerText, e.g. 'x', 'y', for the multiple-nodes failure
                /// message.
                /// </summary>
                private static string GetNodeListValues(XmlNodeList nodeList)
                {
                    var values = new List<string>(nodeList.Count);
                    foreach (XmlNode node in nodeList)
                        values.Add(string.Format("'{0}'", node.InnerText));
                    
                    return string.Join(", ", values.ToArray());
                }

                /// <summary>
                /// A required field without a value means the test's model is incomplete rather
                /// than the XML being wrong, so this throws ArgumentException instead of failing an
                /// assertion. Fields outside the selected path or not required may be empty.
                /// </summary>
                private void ValidateRequired(InputField field)
                {
                    if (field.IsEmpty(_model, null))
                        if (field.IsInSelectedPath(_model) && field.EvaluateRequired(_model, null))
                            throw new ArgumentException(string.Format("{0} --> field {1} is required, but has no value. Be sure to set a value for all required fields.", _statement, field), "field");
                }

                /// <summary>
                /// When the owning XmlAsserter is skipped, runs a replacement check instead:
                /// IsEmpty for EmptyNode or NotExists for NoNode. Skip is cleared during the
                /// replacement so the nested call's own Skip() returns false and the check runs,
                /// then restored in finally even if it fails. The restored flag is returned,
                /// telling the caller to stop; skipped asserters made by If use NoNode, so their
                /// assertions become absence checks.
                /// </summary>
                private bool Skip()
                {
                    bool skip = _xmlAsserter.Skip;
                    try
                    {
                        if (_xmlAsserter.Skip)
                        {
                            Log.DebugFormat("Skipped {0}, instead performing:", _statement);
                            _xmlAsserter.Skip = false;
                            if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode) IsEmpty();
                            if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode) NotExists();
                        }
                    }
                    finally
                    {
                        _xmlAsserter.Skip = skip;
                    }
                    

                    return _xmlAsserter.Skip;
                }

                /// <summary>
                /// Builds the debug line with StringTemplate using $ delimiters. With a field, the
                /// value shown is the expected option name, else the expected value, else the
                /// field's current value, e.g. "root/name == TextBox Name ('Ann')"; without a field
                /// it shows the expected value, or only the XPath and the assertion word.
                /// </summary>
                internal string GetExpectationMessage(string assert)
                {
                    Template template;

                    if (_expectedField != null)
                    {
                        template = new Template("$xpath$ $assert$ $fieldType$ $fieldName$ ('$value$')", '$', '$');
                        template.Add("fieldType", _expectedField.GetType().Name);
                        template.Add("fieldName", _expectedField.Name);

                        if (_expectedOption != null)
                            template.Add("value", _expectedOption.Name);
                        else if (_expectedValue != null)
                            template.Add("value", _expectedValue);
                        else
                            template.Add("value", _expectedField.GetStringValue(_model, null));
                    }
                    else if (_expectedValue != null)
                    {
                        template = new Template("$xpath$ $assert$ '$value$'", '$', '$');
                        template.Add("value", _expectedValue);
                    }
                    else
                        template = new Template("$xpath$ $assert$", '$', '$');

                    template.Add("xpath", _xpath);
                    template.Add("assert", assert);

                    return template.Render();
                }

                /// <summary>
                /// Null and empty expected values are rejected; IsEmpty or NotExists cover those
                /// cases. Convert.ToString uses the current culture, so 1.5 may become "1,5", and
                /// that text must match the node exactly.
                /// </summary>
                public override XmlAsserter IsEqualTo(IConvertible value)
                {
                    _expectedValue = Convert.ToString(value);
                    SetOperation(string.Format(".IsEqualTo(\"{0}\")", value));
                    
                    if (Skip())
                        return _xmlAsserter;
                    
                    if (string.IsNullOrEmpty(_expectedValue))
                        throw new ArgumentException(string.Format("{0} --> argument value cannot be null or empty string", _statement), "value");

                    // Requires exactly one node at the XPath; InnerText joins the text of all its
                    // descendants.
                    NUnit.Framework.Assert.AreEqual(_expectedValue, GetCurrentNode(true, true).InnerText, _statement.ToString());
                    Log.DebugFormat(GetExpectationMessage("=="));
                    return _xmlAsserter;
                }

                public override XmlAsserter IsEqualTo(InputField field)
                {
                    return IsEqualTo(field, _xmlAsserter.EmptyFieldBehaviour);
                }

                /// <summary>
                /// An empty field, after the required check, is asserted per behaviour as an empty
                /// node or a missing node, logged with "=="; otherwise the node's text must equal
                /// the field's string value from the model.
                /// </summary>
                public override XmlAsserter IsEqualTo(InputField field, EmptyFieldBehaviour behaviour)
                {
                    SetOperation(string.Format(".IsEqualTo({0}, {1})", field != null ? field.Name : "null", behaviour));
                    if (Skip()) return _xmlAsserter;

                    if (field == null)
                        throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));
                    if (_model == null)
                        throw new InvalidOperationException(string.Format("{0} --> model is null. Invoke Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

                    _expectedField = field;
                    // Runs before the emptiness test so an empty required field stops the test
                    // instead of passing as an empty node.
                    ValidateRequired(field);
                    if (field.IsEmpty(_model, null))
                    {
                        if (behaviour == EmptyFieldBehaviour.EmptyNode)
                            return IsEmpty("==");
                        if (behaviour == EmptyFieldBehaviour.NoNode)
                            return NotExists("==");
                    }

                    string value = field.GetStringValue(_model, null);

                    NUnit.Framework.Assert.AreEqual(value, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of field {2}", _statement, _xpath, field.Name);
                    Log.DebugFormat(GetExpectationMessage("=="));
                    return _xmlAsserter;
                }

                /// <summary>
                /// Like IsEqualTo(field, behaviour) but uses the asserter's default behaviour and
                /// applies a string replace to the field value before comparing. Example: value
                /// "12.5" with oldValue "." and newValue "," expects "12,5". string.Replace throws
                /// for a null or empty oldValue.
                /// </summary>
                public override XmlAsserter IsEqualTo(InputField field, string oldValue, string newValue)
                {
                    SetOperation(string.Format(".IsEqualTo({0}, {1}, {2})", field != null ? field.Name : "null", oldValue, newValue));
                    if (Skip()) return _xmlAsserter;

                    if (field == null)
                        throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));
                    if (_model == null)
                        throw new InvalidOperationException(string.Format("{0} --> model is null. Invoke Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

                    _expectedField = field;
                    ValidateRequired(field);
                    if (field.IsEmpty(_model, null))
                    {
                        if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode)
                            return IsEmpty("==");
                        if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode)
                            return NotExists("==");
                    }

                    _expectedValue = field.GetStringValue(_model, null).Replace(oldValue, newValue);

                    NUnit.Framework.Assert.AreEqual(_expectedValue, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of field {2} after string replace '{3}'->'{4}'", _statement, _xpath, field.Name, oldValue, newValue);
                    Log.DebugFormat(GetExpectationMessage("=="));
                    return _xmlAsserter;
                }

                /// <summary>
                /// Formats arguments for the statement text: fields by name, anything else quoted.
                /// Example: a field named Street, " ", and 12 give Street, " ", "12"; a null array
                /// gives null.
                /// </summary>
                private static string GetArgsAsString(object[] args)
                {
                    var list = new List<string>();
                    if (args != null)
                    {
                        foreach (var obj in args)
                        {
                            var field = obj as InputField;
                            if (field != null)
                                list.Add(field.Name);
                            else list.Add(string.Format("\"{0}\"", obj));
                        }
                    }
                    else
                        list.Add("null");

                    return string.Join(", ", list.ToArray());
                }

                /// <summary>
                /// Builds the expected text by concatenating, in order, each field's string value
                /// and each other value's text. Example: a field holding "Main", then " ", then 12
                /// expects "Main 12". Each field must pass the required check and needs a model;
                /// plain values need neither.
                /// </summary>
                public override XmlAsserter IsEqualTo(params object[] values)
                {
                    var valuesAsString = GetArgsAsString(values);
                    
                    SetOperation(string.Format(".IsEqualTo({0})", valuesAsString));
                    if (Skip()) return _xmlAsserter;

                    if (values == null)
                        throw new ArgumentNullException(string.Format("{0} --> argument values cannot be null", _statement), "values");
                    
                    var builder = new StringBuilder();
                    foreach (var value in values)
                    {
                        var field = value as InputField;
                        if (field != null)
                        {
                            if (_model == null)
                                throw new InvalidOperationException(string.Format("{0} --> cannot invoke IsEqualTo(params object[])) with a Field when Model is not set. Use Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));
                            ValidateRequired(field);
                            builder.Append(field.GetStringValue(_model, null));
                        }
                        else
                            builder.Append(value);
                    }
                    
                    _expectedValue = builder.ToString();

                    NUnit.Framework.Assert.AreEqual(_expectedValue, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of {2}", _statement, _xpath, valuesAsString);
                    Log.DebugFormat(GetExpectationMessage("=="));
                    return _xmlAsserter;
                }

                /// <summary>
                /// Expects the node text to be the option's name; the parent field is recorded only
                /// for the log line, and a model is still required.
                /// </summary>
                public override XmlAsserter IsEqualTo(FieldOption option)
                {
                    SetOperation(string.Format(".IsEqualTo({0})", option != null ? option.Name : "null"));
                    if (Skip()) return _xmlAsserter;

                    if (option == null)
                        throw new ArgumentNullException("option", string.Format("{0} --> option cannot be null", _statement));

                    _expectedOption = option;
                    _expectedField = (InputField) option.ParentField;
                    if (_model == null) throw new InvalidOperationException(string.Format("{0} --> model is null. Invoke Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

                    NUnit.Framework.Assert.AreEqual(option.Name, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of option {2}", _statement, _xpath, option.Name);
                    Log.DebugFormat(GetExpectationMessage("=="));
                    return _xmlAsserter;
                }

                /// <summary>
                /// Checks several drop-down lists written as numbered sibling nodes. Each list gets
                /// the XPath with {0} replaced by the counter, which then increments; a non-empty
                /// list must hold its selected option, an empty one must be an empty node or absent
                /// per the asserter's behaviour. Example: counter 1, XPath "r/Item{0}", three lists
                /// with the second empty: r/Item1 to r/Item3 are checked, then siblings named Item*
                /// under r/ must count 3 with EmptyNode or 2 with NoNode.
                /// </summary>
                public override XmlAsserter IsEqualTo(params DropDownList[] dropDownLists)
                {
                    // A skipped asserter returns here before SetOperation, so the statement is not
                    // updated and no replacement check runs for this overload.
                    if (_xmlAsserter.Skip)
                        return _xmlAsserter;
                    
                    SetOperation(string.Format(".IsEqualTo({0})", GetArgsAsString(dropDownLists)));
                    if (Skip()) return _xmlAsserter;
                 
                    if (dropDownLists == null)
                        throw new ArgumentNullException("dropDownLists", string.Format("{0} --> argument dropDownLists cannot be null", _statement));

                    var xpathBeforeIsEqualTo = _xpath;
                    var countDropDownLists = 0;
                    foreach (var dropDownList in dropDownLists)
                    {
                        _expectedField = dropDownList;
                        // Without Counter, _counter++ leaves null and Convert.ToString of null is
                        // empty, so {0} is removed and every list uses the same XPath.
                        _xpath = xpathBeforeIsEqualTo.Replace("{0}", Convert.ToString(_counter++));

                        if (!dropDownList.IsEmpty(_model, null))
                        {
                            countDropDownLists++;
                            // The cast picks the single-selection overload; its SetOperation does
                            // nothing because the operation is already set, and its Skip() returns
                            // false because skipping was handled above.
                            IsEqualTo((MultipleChoiceControl) dropDownList);
                            // Cleared so the log line of the next list doesn't show this list's
                            // option.
                            _expectedOption = null;
                        }
                        else
                            if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode) IsEmpty("==");
                            else if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode) NotExists();
                    }
                    // Restores the template XPath before building the count XPath from it.
                    _xpath = xpathBeforeIsEqualTo;

                    if (_counter.HasValue)
                    {
                        if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode)
                            _xmlAsserter.That(GetCountXPath(_xpath)).Count(dropDownLists.Length);
                        else if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode) 
                            _xmlAsserter.That(GetCountXPath(_xpath)).Count(countDropDownLists);
                    }

                    return _xmlAsserter;
                }

                public override XmlAsserter IsEqualTo(MultipleChoiceControl field)
                {
                    return IsEqualTo(field, _xmlAsserter.EmptyFieldBehaviour);
                }

                /// <summary>
                /// For a single-selection control: an empty control maps to IsEmpty or NotExists
                /// per behaviour, more than one selected option throws ArgumentException, and
                /// otherwise the node text must equal the name of the first selected option.
                /// </summary>
                public override XmlAsserter IsEqualTo(MultipleChoiceControl field, EmptyFieldBehaviour behaviour)
                {
                    SetOperation(string.Format(".IsEqualTo({0}, {1})", field != null ? field.Name : "null", behaviour));
                    if (Skip()) return _xmlAsserter;

                    if (field == null)
                        throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));
                    _expectedField = field;
                    
                    if (_model == null)
                        throw new InvalidOperationException(string.Format("{0} --> model is not set. Use Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

                    ValidateRequired(field);
                    if (field.IsEmpty(_model, null))
                    {
                        if (behaviour == EmptyFieldBehaviour.EmptyNode)
                            return IsEmpty();
                        if (behaviour == EmptyFieldBehaviour.NoNode)
                            return NotExists();
                    }

                    if (field.GetSelectedOptionCount(_model, null) > 1)
                        throw new ArgumentException(string.Format("{0} --> XPath '{1}' contains has several selected options ({2}) ", _statement, _xpath, field.GetSelectedOptionCount(_model, null)));
                    
                    var selectedOptions = field.GetSelectedOptions(_model, null);
                    _expectedOption = (FieldOption) selectedOptions[0];

                    NUnit.Framework.Assert.AreEqual(_expectedOption.Name, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have the selected option of field {2}.", _statement, _xpath, field.Name);
                    Log.DebugFormat(GetExpectationMessage("=="));
                    return _xmlAsserter;
                }

                public override XmlAsserter IsEqualTo(CheckBoxList field)
                {
                    return IsEqualTo(field, _xmlAsserter.EmptyFieldBehaviour);
                }

                /// <summary>
                /// For a check-box list written as numbered nodes. When empty, EmptyNode expects
                /// one empty node per option at successive counter positions, and NoNode expects no
                /// sibling named like the XPath's last step. When not empty, Counter must be set
                /// and each selected option must be the text of the next numbered node. Example:
                /// counter 0, XPath "c/Opt{0}", selected A and C expects c/Opt0 = "A" and c/Opt1 =
                /// "C".
                /// </summary>
                public override XmlAsserter IsEqualTo(CheckBoxList field, EmptyFieldBehaviour behaviour)
                {
                    SetOperation(string.Format(".IsEqualTo({0}, {1})", field != null ? field.Name : "null", behaviour));
                    if (Skip()) return _xmlAsserter;

                    if (field == null) throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));
                    if (_model == null) throw new InvalidOperationException(string.Format("{0} --> model is not set. Use Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));
                    _expectedField = field;

                    ValidateRequired(field);
                    if (field.IsEmpty(_model, null))
                    {
                        if (behaviour == EmptyFieldBehaviour.EmptyNode)
                        {
                            var xpathBeforeIsEmpty = _xpath;
                            foreach (var option in field.GetOptions(null, _model, null))
                            {
                                // The XPath is used as a format string, so {0} is the counter slot
                                // and other braces in it would make string.Format throw.
                                _xpath = string.Format(xpathBeforeIsEmpty, _counter++);
                                IsEmpty();
                            }
                            return _xmlAsserter;
                        }
                        if (behaviour == EmptyFieldBehaviour.NoNode)
                            return _xmlAsserter.That(GetCountXPath(_xpath)).Count(0);
                    }

                    if (!_counter.HasValue) throw new NotImplementedException("Haven't implemented IsEqualTo(CheckBoxList) when Counter is not set.");
                    
                    var selectedOptions = field.GetSelectedOptions(_model, null);
                    string xpathBeforeIsEqualTo = _xpath;
                    
                    foreach (var option in selectedOptions)
                    {
                        _xpath = string.Format(xpathBeforeIsEqualTo, _counter++);
                        
                        // Options are matched to nodes in the order GetSelectedOptions returns
                        // them; unselected options get no check.
                        NUnit.Framework.Assert.AreEqual(option.Name, GetCurrentNode(true, true).InnerText, "Expectations not met for node at XPath {0}, expected node to have the selected option of field {1}.", _xpath, field.Name);
                        Log.DebugFormat("'{0}' == '{1}' ({2})", _xpath, option.Name, field.Name);
                    }
                    
                    return _xmlAsserter;
                }

                internal static string GetCountXPath(string xpath)
                {
                    if (xpath == null) throw new ArgumentNullException("xpath");
                    if (xpath.EndsWith("/"))
                        throw new ArgumentException(string.Format("XPath cannot end with / - '{0}'", xpath), "xpath");

                    xpath = xpath.Replace("{0}", string.Empty);
                    
                    int index = xpath.LastIndexOf("/");
                    string parentXPath = xpath.Substring(0, index + 1);
                    string nodeName = xpath.Substring(index + 1);

                    return string.Format("{0}*[starts-with(name(.), '{1}')]", parentXPath, nodeName);
                }

                /// <summary>
                /// The predicate receives the InnerText of the single matching node; a skipped
                /// asserter runs the replacement check through Skip() instead.
                /// </summary>
                public override XmlAsserter Is(Predicate<string> predicate)
                {
                    if (Skip()) return _xmlAsserter;
                    
                    if (predicate == null)
                        throw new ArgumentNullException("predicate");
                    if (!predicate(GetCurrentNode(true, true).InnerText))
                        NUnit.Framework.Assert.Fail("Predicate<string> for XPath {0} returned false", _xpath);
                    return _xmlAsserter;
                }

                /// <summary>
                /// This overload reads the Skip flag directly, so when skipped it returns without
                /// the replacement IsEmpty or NotExists check that Skip() performs.
                /// </summary>
                public override XmlAsserter Is(Predicate<XmlNode> predicate)
                {
                    if (_xmlAsserter.Skip) return _xmlAsserter;
                    
                    if (predicate == null)
                        throw new ArgumentNullException("predicate");
                    if (!predicate(GetCurrentNode(true, true)))
                        NUnit.Framework.Assert.Fail("Predicate<string> for XPath {0} returned false", _xpath);
                    return _xmlAsserter;
                }

                public override XmlAsserter NotExists()
                {
                    return NotExists("doesn't exist");
                }

                /// <summary>
                /// Any node at the XPath fails the check, however many match. The expected field is
                /// cleared so the log line shows the XPath and assertion without field details.
                /// </summary>
                private XmlAsserter NotExists(string assert)
                {
                    _expectedField = null;
                    SetOperation("NotExists()");
                    if (Skip()) return _xmlAsserter;

                    var node = _xmlAsserter.ContextNode != null
                        ? _xmlAsserter.ContextNode.SelectSingleNode(_xpath, _namespaceManager)
                        : _xmlAsserter.Xml.SelectSingleNode(_xpath, _namespaceManager);

                    if (node != null)
                        NUnit.Framework.Assert.Fail(string.Format("{0} --> expected XPath '{1}' to return no node, but node with OuterXml {2} found.", _statement, _xpath, node.OuterXml));
                    
                    Log.DebugFormat(GetExpectationMessage(assert));
                    return _xmlAsserter;
                }

                /// <summary>
                /// Passes when at least one node matches; several matches also pass.
                /// </summary>
                public override XmlAsserter Exists()
                {
                    SetOperation(".Exists()");
                    if (Skip()) return _xmlAsserter;

                    var node = _xmlAsserter.ContextNode != null
                        ? _xmlAsserter.ContextNode.SelectSingleNode(_xpath, _namespaceManager)
                        : _xmlAsserter.Xml.SelectSingleNode(_xpath, _namespaceManager);
                    
                    if (node == null)
                        NUnit.Framework.Assert.Fail(string.Format("Expected XPath {0} to return a node, but no node found at given XPath.", _xpath));

                    Log.DebugFormat("{0} exists", _xpath);
                    return _xmlAsserter;
                }

                public override XmlAsserter IsEmpty()
                {
                    return IsEmpty("is empty");
                }

                /// <summary>
                /// Requires exactly one matching node whose InnerXml is empty, so a node holding
                /// whitespace text or even an empty child element fails. Missing or multiple nodes
                /// fail through GetCurrentNode.
                /// </summary>
                private XmlAsserter IsEmpty(string assert)
                {
                    SetOperation(".IsEmpty()");
                    if (Skip()) return _xmlAsserter;

                    XmlNode node = GetCurrentNode(true, true);

                    NUnit.Framework.Assert.AreEqual(string.Empty, node.InnerXml, "{0} --> Expected XPath '{1}' to be a node with no value (no InnerXml), but found node with value '{2}'", _statement, _xpath, node.InnerXml);
                    Log.DebugFormat(GetExpectationMessage(assert));
                    return _xmlAsserter;
                }

                /// <summary>
                /// Zero is delegated to NotExists; otherwise all matching nodes are counted and
                /// must equal count. _expectedValue is set afterwards only for the log line.
                /// </summary>
                public override XmlAsserter Count(int count)
                {
                    SetOperation(string.Format(".Count({0})", count));
                    if (Skip()) return _xmlAsserter;
                    
                    if (count == 0) return NotExists();

                    int nodeCount = 0;

                    var nodeList = _xmlAsserter.ContextNode != null
                        ? _xmlAsserter.ContextNode.SelectNodes(_xpath, _namespaceManager)
                        : _xmlAsserter.Xml.SelectNodes(_xpath, _namespaceManager);
                    
                    if (nodeList != null) nodeCount = nodeList.Count;
                    
                    NUnit.Framework.Assert.AreEqual(count, nodeCount, string.Format("{0} --> expected XPath {1} to return {2} nodes", _statement, _xpath, count));
                    _expectedValue = Convert.ToString(count);
                    Log.DebugFormat(GetExpectationMessage("count"));
                    return _xmlAsserter;
                }

                /// <summary>
                /// Sets the starting number for {0} substitution and returns this asserter so a
                /// list overload can follow. A skipped asserter returns without recording it; the
                /// statement text is appended before the range check.
                /// </summary>
                public override XPathAsserter Counter(int start)
                {
                    if (_xmlAsserter.Skip) return this;

                    _statement.AppendFormat(".Counter({0})", start);

                    if (start < 0)
                        throw new ArgumentException("Counter should be a non-negative value", "start");
                    _counter = start;
                    return this;
                }

                /// <summary>
                /// Keeps at most one If in the statement: text from the last ".If(" to the end is
                /// dropped before appending the new one. Example: That("x").If(A) becomes
                /// That("x").If(B).
                /// </summary>
                private void RemovePreviousIfAppendNewIf(string argument)
                {
                    var lastIfIndex = _statement.ToString().LastIndexOf(".If(");
                    
                    if (lastIfIndex > 0)
                        _statement.Remove(lastIfIndex, _statement.Length - lastIfIndex);
                    _statement.AppendFormat(".If({0})", argument);
                }

                /// <summary>
                /// The condition holds when the option is in the selected path and selected; the
                /// returned ConditionalXPathAsserter runs or skips each later assertion on this
                /// same XPath.
                /// </summary>
                public override ConditionalXPathAsserter If(FieldOption option)
                {
                    if (option == null) throw new ArgumentNullException("option");

                    RemovePreviousIfAppendNewIf(option.Name);
                    
                    bool execute = option.IsInSelectedPath(_model) && option.IsSelected(_model, null);
                    var asserter = new ConditionalXPathAsserter(execute, string.Format("option '{0}' not selected.", option.Name), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);

                    return asserter;
                }

                /// <summary>
                /// Tests an XSLT parameter given as name=value, e.g. "lang=en", against XslArgs
                /// looked up with an empty namespace URI. No XslArgs or no parameter of that name
                /// gives a false condition; text containing a second '=' splits into more than two
                /// parts and throws.
                /// </summary>
                public ConditionalXPathAsserter If(string parameterTest)
                {
                    // Returns before RemovePreviousIfAppendNewIf, so in this case the statement
                    // keeps its previous text.
                    if (_xmlAsserter.XslArgs == null) 
                        return new ConditionalXPathAsserter(false, string.Format("XSL parameterTest '{0}' not true (no XSL args supplied).", parameterTest), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);
                    
                    RemovePreviousIfAppendNewIf(parameterTest);

                    var tokens = parameterTest.Split(new[]{'='});
                    if (tokens.Length != 2)
                        throw new ArgumentException("Expected to be able to split the argument into a name and a value separated by equal-sign. E.g <name>=<value>.");

                    var parameterName = tokens[0];
                    var parameter = _xmlAsserter.XslArgs.GetParam(parameterName, string.Empty);

                    if (parameter == null)
                        return new ConditionalXPathAsserter(false, string.Format("XSL parameterTest '{0}' not true (param with given name doesn't exist in XSL args).", parameterTest), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);

                    var parameterExpectedValue = tokens[1];
                    // Compares the parameter's Convert.ToString text with the expected text
                    // exactly, so "1" matches an int 1 and a boolean true needs "True".
                    var parameterValueIsExpectedValue = Convert.ToString(parameter) == parameterExpectedValue;
                    return new ConditionalXPathAsserter(parameterValueIsExpectedValue, string.Format("XSL parameterTest '{0}' not true (value was '{1}').", parameterTest, parameter), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);
                }
            }    
            #endregion

            #region ConditionalXPathAsserter
            /// <summary>
            /// Wraps an XPathAsserter for the same XPath and forwards each assertion to it when the
            /// condition held; otherwise it appends the assertion's text to the statement and logs
            /// it as skipped. Assertions return this, so several checks can share one condition,
            /// and Else() flips it.
            /// </summary>
            public class ConditionalXPathAsserter :
                XPathAsserterBase<ConditionalXPathAsserter>
            {
                private static readonly ILog Log = LogManager.GetLogger(typeof(XPathAsserter).FullName);

                private readonly bool _execute;
                private readonly string _skipMessage;
                private readonly XPathAsserter _xpathAsserter;

                internal ConditionalXPathAsserter(bool execute, string skipMessage, XmlAsserter xml, ICoreModel model, string xpath, string statement, XmlNamespaceManager namespaceManager)
                    : base(xml, model, xpath, statement, namespaceManager)
                {
                    _execute = execute;
                    _skipMessage = skipMessage;
                    // The wrapped asserter gets a copy of the statement including the If text, so
                    // its failure messages show the condition.
                    _xpathAsserter = new XPathAsserter(_xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);
                }

                public override ConditionalXPathAsserter IsEqualTo(IConvertible value)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(value);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo('{0}')", value);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(InputField field)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(field);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0})", field.Name);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(InputField field, XPathAsserter.EmptyFieldBehaviour behaviour)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(field, behaviour);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0})", field.Name);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(params object[] values)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(values);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0})", values);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(FieldOption option)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(option);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0})", option.Name);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(params DropDownList[] dropDownLists)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(dropDownLists);
                    else
                    {
                        _statement.Append(".IsEqualTo(DropDownList[])");
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(MultipleChoiceControl field)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(field);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0})", field.Name);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(MultipleChoiceControl field, XPathAsserter.EmptyFieldBehaviour behaviour)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(field, behaviour);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0})", field.Name);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(CheckBoxList field)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(field);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0})", field.Name);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEqualTo(CheckBoxList field, XPathAsserter.EmptyFieldBehaviour behaviour)
                {
                    if (_execute)
                        _xpathAsserter.IsEqualTo(field, behaviour);
                    else
                    {
                        _statement.AppendFormat(".IsEqualTo({0}, {1})", field.Name, behaviour);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter Is(Predicate<string> predicate)
                {
                    if (_execute)
                        _xpathAsserter.Is(predicate);
                    else
                    {
                        _statement.Append(".Is(Predicate<string>)");
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter Is(Predicate<XmlNode> predicate)
                {
                    if (_execute)
                        _xpathAsserter.Is(predicate);
                    else
                    {
                        _statement.Append(".Is(Predicate<XmlNode>)");
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter NotExists()
                {
                    if (_execute)
                        _xpathAsserter.NotExists();
                    else
                    {
                        _statement.Append(".NotExists()");
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter Exists()
                {
                    if (_execute)
                        _xpathAsserter.Exists();
                    else
                    {
                        _statement.Append(".Exists({0})");
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter IsEmpty()
                {
                    if (_execute)
                        _xpathAsserter.IsEmpty();
                    else
                    {
                        _statement.Append(".IsEmpty()");
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                public override ConditionalXPathAsserter Count(int count)
                {
                    if (_execute)
                        _xpathAsserter.Count(count);
                    else
                    {
                        _statement.AppendFormat(".Count({0})", count);
                        Log.DebugFormat("Skipped '{0}' - {1}", _statement, _skipMessage);
                    }
                    return this;
                }

                /// <summary>
                /// Returns the wrapped XPathAsserter, so calls after it run without the condition.
                /// </summary>
                public override XPathAsserter Counter(int start)
                {
                    return _xpathAsserter;
                }

                /// <summary>
                /// A new If replaces the current condition rather than combining with it: the
                /// wrapped asserter evaluates only the new option.
                /// </summary>
                public override ConditionalXPathAsserter If(FieldOption option)
                {
                    return _xpathAsserter.If(option);
                }

                /// <summary>
                /// Forwards to the wrapped asserter and returns the XmlAsserter, ending the
                /// conditional chain.
                /// </summary>
                public override XmlAsserter IsEqualTo(InputField field, string oldValue, string newValue)
                {
                    return _xpathAsserter.IsEqualTo(field, oldValue, newValue);
                }

                /// <summary>
                /// Starts a new XPath on the owning XmlAsserter, leaving this condition behind.
                /// </summary>
                public XPathAsserter That(string xpath)
                {
                    return _xmlAsserter.That(xpath);
                }

                public ConditionalXPathAsserter Else()
                {
                    _statement.Append(".Else()");
                    // The Else branch runs exactly when the If branch did not; its statement
                    // includes ".Else()" so skipped checks are logged under it.
                    return new ConditionalXPathAsserter(!_execute, "Previous If() executed", _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);
                }
            }
            #endregion

            /// <summary>
            /// One entry per XPath string started through That; a repeated string throws. Children
            /// made by If have their own dictionary, so the same XPath can be asserted in each
            /// branch.
            /// </summary>
            private readonly Dictionary<string, XPathAsserter> _xpaths;
            /// <summary>
            /// Set by EnsureXslTransform so the XSLT runs at most once per asserter.
            /// </summary>
            private bool _transformed;
            private XmlNamespaceManager _namespaceManager;

            /// <summary>
            /// Set by Inside; when present, XPaths are evaluated relative to it instead of the
            /// document.
            /// </summary>
            private XmlNode ContextNode { get; set; }
            internal XmlDocument Xml { get; private set; }
            internal ICoreModel Model { get; private set; }
            internal XPathAsserter.EmptyFieldBehaviour EmptyFieldBehaviour { get; private set; }
            /// <summary>
            /// True on a child created by If whose condition is false; XPathAsserter.Skip() then
            /// replaces each assertion with an emptiness or absence check.
            /// </summary>
            internal bool Skip { get; set; }
            /// <summary>
            /// The asserter that created this one through If; If(option) and If(input) without a
            /// behaviour take their default from it.
            /// </summary>
            private XmlAsserter ParentAsserter { get; set; }
            public XsltArgumentList XslArgs { get; internal set; }
            internal XslCompiledTransform Xsl { get; set; }

            /// <summary>
            /// A new namespace manager is made here; children created by If have it replaced with
            /// the parent's so registered prefixes carry over.
            /// </summary>
            internal XmlAsserter(XmlDocument xml, ICoreModel model, XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour, XmlNode contextNode, XmlAsserter parent)
            {
                if (xml == null) throw new ArgumentNullException("xml");
                Xml = xml;
                Model = model;
                EmptyFieldBehaviour = emptyFieldBehaviour;
                ContextNode = contextNode;
                _xpaths = new Dictionary<string, XPathAsserter>();
                ParentAsserter = parent;
                _namespaceManager = new XmlNamespaceManager(Xml.NameTable);
            }

            /// <summary>
            /// Replaces Xml with the transform result on first use. The flag is set before
            /// transforming, so a transform that throws is not tried again and later calls keep the
            /// untransformed document.
            /// </summary>
            private void EnsureXslTransform()
            {
                if (Xsl == null || _transformed) return;
                _transformed = true;
                Xml = Assert.Transform(Xml, Xsl, XslArgs);
                Log.DebugFormat("Applied XSLT");
            }

            public void IsTerminated()
            {
                IsTerminated(null);
            }

            /// <summary>
            /// Expects the XSLT to throw while transforming; the optional predicate is compiled and
            /// run on the exception message, and its expression text is shown on failure. Because
            /// the transform runs only once, call this before That, Inside, If or EndIf; after them
            /// no exception can occur and the check fails.
            /// </summary>
            public void IsTerminated(Expression<Predicate<string>> predicateExpression)
            {
                if (Xsl == null)
                    throw new InvalidOperationException("Cannot assert using Fails without specifying an XSLT. Fails() is intended to catch exceptions thrown by the XSLT. Supply an XSLT to Assert.Using() to correct this.");
                
                try
                {
                    EnsureXslTransform();
                }
                catch (Exception ex)
                {
                    if (predicateExpression != null)
                    {
                        Predicate<string> predicate = predicateExpression.Compile();

                        if (!predicate(ex.Message))
                        {
                            NUnit.Framework.Assert.Fail("Predicate '{0}' failed. Message is '{1}'.", predicateExpression.ToString(), ex.Message);
                        }
                    }

                    // Without a predicate, any exception of any type counts as the expected
                    // termination.
                    return;
                }

                // No exception thrown, but test wants one to be thrown. Fail message.
                NUnit.Framework.Assert.Fail("Expected XSLT to throw exception.");
            }

            /// <summary>
            /// Transforms first so the asserter queries the final document. Each XPath string may
            /// be started only once per asserter, and the new asserter's statement begins as
            /// That("xpath").
            /// </summary>
            public XPathAsserter That(string xpath)
            {
                EnsureXslTransform();
                
                if (xpath == null) throw new ArgumentNullException("xpath");
                if (_xpaths.ContainsKey(xpath))
                    throw new ArgumentException(string.Format("XPath {0} already asserted. You can only assert a given XPath once.", xpath), "xpath");
                
                var visitor = new XPathAsserter(this, Model, xpath, string.Format("That(\"{0}\")", xpath), _namespaceManager);
                _xpaths[xpath] = visitor;
                return visitor;
            }

            /// <summary>
            /// Moves the context node to the single node the XPath selects. A relative XPath is
            /// tried under the current context node and, when that finds nothing, under its parent,
            /// so a sibling can be reached by name; absolute XPaths and the first Inside use the
            /// document. Zero or several matches throw ArgumentException. Example: Inside("a") then
            /// Inside("b") finds a/b, or else a sibling b of a.
            /// </summary>
            public XmlAsserter Inside(string xpath)
            {
                EnsureXslTransform();
                // A skipped asserter keeps its context node.
                if (Skip) return this;
                
                if (xpath == null) throw new ArgumentNullException("xpath");

                XmlNodeList nodes;
                if (ContextNode != null && !xpath.StartsWith("/"))
                {
                    nodes = ContextNode.SelectNodes(xpath, _namespaceManager);
                    if (nodes == null || nodes.Count == 0)
                    {
                        // For the document element, its parent is the document itself.
                        nodes = ContextNode.ParentNode.SelectNodes(xpath, _namespaceManager);
                    }
                }
                else
                    nodes = Xml.SelectNodes(xpath, _namespaceManager);

                if (nodes == null || nodes.Count == 0) throw new ArgumentException(string.Format("XPath {0} returns no nodes.", xpath), "xpath");
                if (nodes.Count > 1) throw new ArgumentException(string.Format("XPath {0} returns multiple nodes - {1}.", xpath, nodes.Count), "xpath");

                ContextNode = nodes[0];
                return this;
            }

            /// <summary>
            /// Without an explicit behaviour, a nested If takes the parent's default rather than
            /// this asserter's own, which a false condition forced to NoNode.
            /// </summary>
            public XmlAsserter If(FieldOption option)
            {
                return If(option, ParentAsserter != null ? ParentAsserter.EmptyFieldBehaviour : EmptyFieldBehaviour);
            }

            public XmlAsserter If(IInput input)
            {
                return If(input, ParentAsserter != null ? ParentAsserter.EmptyFieldBehaviour : EmptyFieldBehaviour);
            }

            /// <summary>
            /// Clears this asserter's Skip through EndIf, then returns a child sharing the
            /// document, model, context node and namespace manager. The child is skipped with
            /// NoNode behaviour when the option is outside the selected path or not selected, so
            /// its assertions become NotExists checks. The child keeps its own XPath registry and
            /// context node, so Inside on it leaves this asserter in place.
            /// </summary>
            public XmlAsserter If(FieldOption option, XPathAsserter.EmptyFieldBehaviour behaviour)
            {
                EnsureXslTransform();
                EndIf();
                if (Skip) return this;
                
                if (option == null) throw new ArgumentNullException("option");
                if (Model == null) throw new InvalidOperationException("Model is null.");
                
                var skip = !option.IsInSelectedPath(Model) || !option.IsSelected(Model, null);
                var asserter = new XmlAsserter(Xml, Model, skip ? XPathAsserter.EmptyFieldBehaviour.NoNode : behaviour, ContextNode, this) { Skip = skip };
                // Replaces the child's own new manager so prefixes registered on this asserter
                // apply to it.
                asserter._namespaceManager = _namespaceManager;
                return asserter;
            }

            /// <summary>
            /// Same as the option version, except the condition is that the input is in the
            /// selected path and not empty.
            /// </summary>
            public XmlAsserter If(IInput input, XPathAsserter.EmptyFieldBehaviour behaviour)
            {
                EnsureXslTransform();
                EndIf();
                if (Skip) return this;
                
                if (input == null) throw new ArgumentNullException("input");
                if (Model == null) throw new InvalidOperationException("Model is null.");

                var skip = !input.IsInSelectedPath(Model) || input.IsEmpty(Model, null);
                var asserter = new XmlAsserter(Xml, Model, skip ? XPathAsserter.EmptyFieldBehaviour.NoNode : behaviour, ContextNode, this) {Skip = skip};
                asserter._namespaceManager = _namespaceManager;
                return asserter;
            }

            /// <summary>
            /// Clears Skip on this asserter and returns it, so later assertions on a skipped If
            /// child run normally; it does not return to the parent asserter.
            /// </summary>
            public XmlAsserter EndIf()
            {
                EnsureXslTransform();
                Skip = false;
                return this;
            }

            /// <summary>
            /// Always true; lets an XML chain be used where a bool is expected.
            /// </summary>
            public static implicit operator bool(XmlAsserter asserter)
            {
                return true;
            }

            /// <summary>
            /// Registers a prefix for XPath evaluation; the manager is shared by reference with
            /// this asserter's XPath asserters and with If children created afterwards.
            /// </summary>
            public XmlAsserter WithNamespace(string prefix, string uri)
            {
                _namespaceManager.AddNamespace(prefix, uri);
                return this;
            }
        }
    }
}
