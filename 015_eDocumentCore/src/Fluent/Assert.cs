/*
 * Provides fluent test assertions. The static Using overloads on Assert pick a starting asserter
 * for a core model, a process result, a JSON object or an XML document; the XML can be given
 * directly or generated from a form and optionally run through an XSLT. Each asserter method
 * checks something, throws through NUnit on a mismatch, and returns the next builder in the chain,
 * carrying forward the model and a field identificator such as the current grid row. Grid
 * asserters walk rows in order and process asserters walk action results by index. XML asserters
 * apply the XSLT lazily on first use, record which XPaths were asserted, and switch into a
 * skipping mode inside If blocks whose condition does not hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Antlr4.StringTemplate;
using Common.Logging;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Asserts;
using eDocument.Core.Model;
using eDocument.DOM;
using NUnit.Framework;
using FieldOption = eDocument.Controls.FieldOption;
using Field = eDocument.Controls.Field;
using Template = Antlr4.StringTemplate.Template;

namespace eDocument.Core.Fluent
{
  /// <summary>
  /// Holds the Using entry points, the shared XSLT helper and all nested asserter types; it has no
  /// instance members, so it is only used through its static methods.
  /// </summary>
  public sealed class Assert
  {
    /// <summary>
    /// Logger also used by the nested XmlAsserter when it reports that the XSLT was applied.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(typeof(Assert).FullName);

    /// <summary>
    /// Entry for field-level assertions; the returned builder has no identificator, so values are
    /// read at the top level of the model rather than inside a grid row.
    /// </summary>
    public static AssertBuilder Using(ICoreModel model)
    {
      if (model == null)
        throw new ArgumentNullException("model");

      Log.DebugFormat("Asserting model");

      return new AssertBuilder(model, null);
    }

    /// <summary>
    /// Entry for process assertions; the returned asserter starts before the first action (index
    /// -1), so its first Action() call targets result 0.
    /// </summary>
    public static ProcessAsserter Using(ProcessResult result)
    {
      if (result == null)
        throw new ArgumentNullException("result");

      Log.DebugFormat("Asserting processResult");

      return new ProcessAsserter(result);
    }

    /// <summary>
    /// Starts XML assertions without a model; asserts that read field values from the model, such
    /// as IsEqualTo with a field or If, then throw InvalidOperationException. Empty fields default
    /// to EmptyNode.
    /// </summary>
    public static XmlAsserter Using(XmlDocument xml)
    {
      return Using(xml, null, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
    }

    /// <summary>
    /// Builds the JSON asserter directly, with no null check or logging, unlike the other entry
    /// points.
    /// </summary>
    public static JsonAsserter Using(Newtonsoft.Json.Linq.JObject json, System.Security.Cryptography.RSACryptoServiceProvider rsaCryptoServiceProvider, bool debug = false)
    {
      return new JsonAsserter(json, rsaCryptoServiceProvider, debug);
    }

    /// <summary>
    /// Same as the three-argument overload with EmptyNode, so an empty field is expected to appear
    /// as an empty element.
    /// </summary>
    public static XmlAsserter Using(XmlDocument xml, CoreModel model)
    {
      return Using(xml, model, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
    }

    /// <summary>
    /// Asserts an already built document; no XSLT is attached here, so the XML is checked as given,
    /// with no context node and no parent asserter.
    /// </summary>
    public static XmlAsserter Using(XmlDocument xml, CoreModel model, XmlAsserter.XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour)
    {
      Log.DebugFormat("Asserting xmlDocument");

      return new XmlAsserter(xml, model, emptyFieldBehaviour, null, null);
    }

    /// <summary>
    /// The form overloads chain into the five-argument version, filling in null for the XSLT and
    /// its arguments and EmptyNode where they are not given.
    /// </summary>
    public static XmlAsserter Using(priroRo form, CoreModel model)
    {
      return Using(form, model, null, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
    }

    /// <summary>
    /// The XSLT is stored but not run here; it is applied on the first assert that needs the
    /// document.
    /// </summary>
    public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl)
    {
      return Using(form, model, xsl, null, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
    }

    public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl, XmlAsserter.XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour)
    {
      return Using(form, model, xsl, null, emptyFieldBehaviour);
    }

    public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl, XsltArgumentList xslArgs)
    {
      return Using(form, model, xsl, xslArgs, XmlAsserter.XPathAsserter.EmptyFieldBehaviour.EmptyNode);
    }

    /// <summary>
    /// Starts the assert process for the given priroRo and model.
    /// </summary>
    /// <param name="form">The form.</param>
    /// <param name="model">The model.</param>
    /// <param name="xsl">The XSL.</param>
    /// <param name="xslArgs">The XSL args. Only use this if you need to add namespaces to transformation scope.
    /// </param>
    /// <param name="emptyFieldBehaviour">Specifies how empty fields should be interpreted when calling <code>IsEqualTo(InputField)</code> with a empty field. Specifying
    /// EmptyNode means that empty fields are represented as empty nodes in the XML, pecifying NoNode means that empty fields are not represented at all
    /// in the XML.</param>
    /// <returns>An asserter for this model and the generated XML.</returns>
    public static XmlAsserter Using(priroRo form, CoreModel model, XslCompiledTransform xsl, XsltArgumentList xslArgs, XmlAsserter.XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour)
    {
      // Both checks come before GetXml, since generating the XML needs the form and reads from the
      // model.
      if (form == null)
        throw new ArgumentNullException("form");

      if (model == null)
        throw new ArgumentNullException("model");

      // The form renders its XML from the model's current values; the XSLT, if any, is applied
      // later by EnsureXslTransform.
      XmlDocument xml = form.GetXml(model);

      Log.DebugFormat("Asserting xml generated from form");

      // Xsl and XslArgs are set through the initializer after construction; the constructor has
      // already built the namespace manager from the untransformed document's name table.
      return new XmlAsserter(xml, model, emptyFieldBehaviour, null, null) { XslArgs = xslArgs, Xsl = xsl };
    }

    /// <summary>
    /// Transforms the given xml into a new xml using the given xslt.
    /// </summary>
    /// <param name="xml">The xml.</param>
    /// <param name="xsl">The xsl.</param>
    /// <returns></returns>
    private static XmlDocument Transform(XmlDocument xml, XslCompiledTransform xsl, XsltArgumentList xslArgs)
    {
      // The document is serialized into memory and read again as an XPathDocument, which is the
      // input this Transform call receives.
      MemoryStream memoryStreamXml = new MemoryStream();
      xml.Save(memoryStreamXml);
      memoryStreamXml.Flush();
      // Save leaves the stream positioned at its end; without rewinding, the XPathDocument would
      // read nothing.
      memoryStreamXml.Position = 0;

      XPathDocument xDoc = new XPathDocument(memoryStreamXml);

      // The result is written as text into a second memory stream and parsed back, so the
      // transformation output must be well-formed XML or Load throws.
      MemoryStream memoryStream = new MemoryStream();
      StreamWriter sw = new StreamWriter(memoryStream);

      xsl.Transform(xDoc, xslArgs, sw);
      // The writer is flushed before the stream is rewound and loaded, so all buffered output
      // has reached the underlying stream.
      sw.Flush();
      // Rewinds after the flush so Load reads the transformed output from its start.
      sw.BaseStream.Position = 0;

      XmlDocument xmlResult = new XmlDocument();
      xmlResult.Load(sw.BaseStream);
      return xmlResult;
    }

    #region Nested type: AssertBase

    /// <summary>
    /// Shared state passed along the fluent chain: the model that values are read from, and the
    /// identificator that scopes reads, for example to one grid row; null means no scope.
    /// </summary>
    public abstract class AssertBase
    {
      protected AssertBase(ICoreModel model, IFieldIdentificator identificator)
      {
        Model = model;
        CurrentIdentificator = identificator;
      }

      protected ICoreModel Model { get; set; }

      /// <summary>
      /// Internal rather than protected so that other asserters can read another instance's scope,
      /// as Row(values) does with rowAsserter.CurrentIdentificator.
      /// </summary>
      internal IFieldIdentificator CurrentIdentificator;
    }
    #endregion

    #region Nested type: AssertBuilder

    /// <summary>
    /// Starting point for field assertions; each That overload validates its input and returns a
    /// specialised asserter with the same model and identificator, whose checks return a fresh
    /// AssertBuilder so the next That can follow.
    /// </summary>
    public class AssertBuilder : AssertBase, IAssertBuilder
    {
      internal AssertBuilder(ICoreModel model, IFieldIdentificator container)
        : base(model, container)
      {
      }

      /// <summary>
      /// Rejects null and empty arrays because the returned asserter loops over the inputs; with
      /// none, every check would pass without asserting anything.
      /// </summary>
      public ValueAsserter<T> That<T>(params IInputOfType<T>[] input)
      {
        if (input == null)
          throw new ArgumentNullException("input");

        if(input.Length == 0)
          throw new ArgumentException("input cannot be an empty array.", "input");

        return new ValueAsserter<T>(Model, CurrentIdentificator, input);
      }

      public ValueAsserter<string> That(params TextBox[] input)
      {
        // Array covariance lets the TextBox array be viewed as IInputOfType<string>[], which
        // routes this overload to the generic That<T> and its null and length checks.
        IInputOfType<string>[] newInput = input;
        return That(newInput);
      }

      public ValueAsserter<int> That(params NumberBox[] input)
      {
        // Same routing for number boxes, which are read as int.
        IInputOfType<int>[] newInput = input;
        return That(newInput);
      }

      public ValueAsserter<double> That(params CurrencyBox[] input)
      {
        IInputOfType<double>[] newInput = input;
        return That(newInput);
      }

      public ValueAsserter<DateTime> That(params DateBox[] input)
      {
        IInputOfType<DateTime>[] newInput = input;
        return That(newInput);
      }

      /// <summary>
      /// The grid asserter starts with no identificator, so its first Row() call selects the grid's
      /// first row whatever this builder's scope is.
      /// </summary>
      public DataGridAsserter That(IRowContainer grid)
      {
        if (grid == null)
          throw new ArgumentNullException("grid");

        return new DataGridAsserter(Model, grid, null);
      }


      /// <summary>
      /// Document asserts ignore the current identificator, because navigation is checked over the
      /// whole form.
      /// </summary>
      public DocumentAsserter That(priroRo form)
      {
        if (form == null)
          throw new ArgumentNullException("form");

        return new DocumentAsserter(Model, form);
      }


      /// <summary>
      /// Options keep the current identificator, so when reached through a row they are checked
      /// inside that row.
      /// </summary>
      public OptionAsserter That(params FieldOption[] option)
      {
        if (option == null)
          throw new ArgumentNullException("option");

        if (option.Length == 0)
          throw new ArgumentException("option.Length cannot be 0", "option");

        return new OptionAsserter(Model, CurrentIdentificator, option);
      }
    }
    #endregion

    #region Nested type: IAssertBuilder

    /// <summary>
    /// Shared by AssertBuilder and RowAsserter, so a row chain can switch back to top-level asserts
    /// without leaving the fluent expression.
    /// </summary>
    public interface IAssertBuilder
    {
      ValueAsserter<T> That<T>(params IInputOfType<T>[] input);
      ValueAsserter<string> That(params TextBox[] input);
      ValueAsserter<int> That(params NumberBox[] input);
      ValueAsserter<Double> That(params CurrencyBox[] input);
      ValueAsserter<DateTime> That(params DateBox[] input);

      DataGridAsserter That(IRowContainer grid);

      DocumentAsserter That(priroRo form);

      OptionAsserter That(params FieldOption[] option);
    }
    #endregion

    #region Nested type: IValueAsserter

    /// <summary>
    /// Checks offered on a set of inputs; each returns a builder so the chain can continue.
    /// </summary>
    public interface IValueAsserter<T>
    {
      AssertBuilder IsEqualTo(T expectedValue);
      AssertBuilder IsEmpty();
      AssertBuilder IsNotEmpty();
      AssertBuilder Is(Predicate<T> predicate);
      AssertBuilder Is(Predicate<T> predicate, string message);
    }
    #endregion

    #region Nested type: ValueAsserter

    /// <summary>
    /// Applies one check to every input in turn; the first failing input throws through NUnit, so
    /// later inputs are not checked.
    /// </summary>
    public class ValueAsserter<T> : AssertBase, IValueAsserter<T>
    {
      private readonly IInputOfType<T>[] _input;

      internal ValueAsserter(ICoreModel model, IFieldIdentificator identificator, params IInputOfType<T>[] input)
        : base(model, identificator)
      {
        _input = input;
      }

      public AssertBuilder IsEqualTo(T expectedValue)
      {
        // Each input is read with the stored identificator, so inside a row the value comes from
        // that row.
        foreach (IInputOfType<T> input in _input)
          AssertValue.AreEqual(expectedValue, input, Model, CurrentIdentificator);

        return new AssertBuilder(Model, CurrentIdentificator);
      }

      /// <summary>
      /// Compares against a string rather than T; each input is passed on as a Field, so the
      /// comparison goes through AssertValue's string overload.
      /// </summary>
      public AssertBuilder IsEqualToString(string expectedValue)
      {
        foreach (IInputOfType<T> input in _input)
          AssertValue.AreEqual(expectedValue, input as Field, Model, CurrentIdentificator);

        return new AssertBuilder(Model, CurrentIdentificator);
      }

      public AssertBuilder IsEmpty()
      {
        foreach (IInputOfType<T> input in _input)
          AssertValue.IsEmpty(input, Model, CurrentIdentificator);

        return new AssertBuilder(Model, CurrentIdentificator);
      }

      public AssertBuilder IsNotEmpty()
      {
        foreach (IInputOfType<T> input in _input)
          AssertValue.IsNotEmpty(input, Model, CurrentIdentificator);

        return new AssertBuilder(Model, CurrentIdentificator);
      }

      public AssertBuilder Is(Predicate<T> predicate)
      {
        return Is(predicate, null);
      }

      /// <summary>
      /// The message is a format string with the value as {0}; for example, "was {0}" with value 5
      /// becomes "was 5". With no message, "[no message]" is shown.
      /// </summary>
      public AssertBuilder Is(Predicate<T> predicate, string message)
      {
        if (predicate == null)
          throw new ArgumentNullException("predicate");

        foreach (IInputOfType<T> input in _input)
        {
          T value = input.GetValue(Model, CurrentIdentificator);

          // Assert.Fail throws, which ends the loop at the first input whose value fails the
          // predicate.
          if (!predicate(value))
            NUnit.Framework.Assert.Fail("Predicate returned false for field {0} with value {1} - {2}",
                        input,
                        value,
                        !string.IsNullOrEmpty(message) ? string.Format(message, value) : "[no message]"
              );
        }

        return new AssertBuilder(Model, CurrentIdentificator);
      }

      /// <summary>
      /// Always true, because failures throw earlier in the chain and never reach this conversion;
      /// this lets the whole chain be used where a bool is expected.
      /// </summary>
      public static implicit operator bool(ValueAsserter<T> asserter)
      {
        return true;
      }
    }

    #endregion

    #region Nested type: DataGridAsserterBase

    /// <summary>
    /// Adds row navigation to grid asserters. The row position lives only in CurrentIdentificator,
    /// so each Row() call returns a new asserter one row further on.
    /// </summary>
    public abstract class DataGridAsserterBase : AssertBase
    {
      private static readonly ILog Log = LogManager.GetLogger(typeof(DataGridAsserterBase).FullName);

      protected IRowContainer RowContainer { get; private set; }

      protected DataGridAsserterBase(ICoreModel model, IRowContainer rowContainer, IFieldIdentificator identificator)
        : base(model, identificator)
      {
        RowContainer = rowContainer;
      }

      /// <summary>
      /// Selects the next row: with no current identificator, the first row; otherwise the row
      /// after the one whose id matches. With rows A, B and C, an asserter at B moves to C, and one
      /// at C throws because no row follows.
      /// </summary>
      public RowAsserter Row()
      {
        if (RowContainer == null)
          throw new InvalidOperationException("Cannot assert row when no grid is set. Invoke That(DataGrid) before invoking Row().");

        // Rows are fetched from the model on every call, so their order and count reflect the
        // model at that moment.
        IFieldIdentificator[] rowIds = RowContainer.GetRows(Model, null, true).ToArray();
        int rowCount = rowIds.Count();

        if (rowIds == null || rowCount == 0)
          throw new InvalidOperationException(string.Format("No rows in grid {0}.", RowContainer));

        string currentRowId = null;

        if (CurrentIdentificator == null)
          currentRowId = rowIds[0].Id;
        else
        {
          // Checked before the loop so that rowIds[i + 1] never reads past the last row.
          if (CurrentIdentificator.Id == rowIds[rowIds.Length - 1].Id)
            throw new InvalidOperationException(string.Format("No more rows in grid {0}. Currently at rowIndex {1}.", RowContainer, rowIds.Length - 1));

          for (int i = 0; i < rowIds.Length; ++i)
          {
            if (CurrentIdentificator.Id == rowIds[i].Id)
            {
              currentRowId = rowIds[i+1].Id;
              break;
            }
          }
        }

        Log.DebugFormat("Moving into row {0}.", currentRowId);

        // A new identificator built from the id alone scopes later column reads to that row.
        return new RowAsserter(Model, RowContainer, new FieldIdentificator(currentRowId));
      }

      /// <summary>
      /// Moves to the next row like Row() and compares each value, converted with ToString, with
      /// the column at the same position; null values compare as null. For columns (Name, Age) and
      /// values ("Ann", 30), the row's Name must equal "Ann" and its Age "30".
      /// </summary>
      public RowAsserter Row(params object[] values)
      {
        if(values == null)
          throw new ArgumentNullException("values");

        if (values.Length == 0)
          throw new ArgumentException("values");

        if (RowContainer == null)
          throw new InvalidOperationException("Cannot assert row when no grid is set. Invoke That(DataGrid) before invoking Row().");

        // The counts must match because values are paired with columns by position.
        Field[] columns = RowContainer.Columns.ToArray();

        if (columns.Length != values.Length)
          throw new ArgumentException(
            string.Format("The number of values must match the number of columns in the row. Number of params: {0} - number of columns in {1}: {2}",
            values.Length,
            RowContainer,
            columns.Length
            )
          );

        // Called only after the argument checks, so a count mismatch is reported even for an empty
        // grid.
        RowAsserter rowAsserter = Row();

        for (int i = 0; i < columns.Length; ++i)
        {
          // The row asserter's identificator scopes each column read to the selected row.
          AssertValue.AreEqual((values[i] != null ? values[i].ToString() : null), columns[i], Model, rowAsserter.CurrentIdentificator);
        }

        return rowAsserter;
      }
    }
    #endregion

    #region Nested type: DataGridAsserter

    /// <summary>
    /// Grid-level asserter returned by That(grid); it starts with no identificator, so Row() begins
    /// at the first row.
    /// </summary>
    public class DataGridAsserter : DataGridAsserterBase
    {
      internal DataGridAsserter(ICoreModel model, IRowContainer rowContainer, IFieldIdentificator identificator) : base(model, rowContainer, identificator)
      {
      }

      /// <summary>
      /// Zero is accepted and asserts an empty grid; only negative counts are rejected.
      /// </summary>
      public AssertBuilder ContainsRows(int expectedRowCount)
      {
        if(expectedRowCount < 0)
          throw new ArgumentException("Argument must be 0 or a positive value.", "expectedRowCount");

        AssertGrid.ContainsRows(RowContainer, expectedRowCount, Model);

        return new AssertBuilder(Model, CurrentIdentificator);
      }
    }
    #endregion

    #region Nested type: RowAsserter

    /// <summary>
    /// Asserter positioned on one row: Column calls check values in that row and come back to the
    /// same row, Row() moves on, and the That overloads leave the row for top-level asserts.
    /// </summary>
    public class RowAsserter : DataGridAsserterBase, IAssertBuilder
    {
      internal RowAsserter(ICoreModel model, IRowContainer rowContainer, IFieldIdentificator identificator)
        : base(model, rowContainer, identificator)
      {
      }

      /// <summary>
      /// Column asserters receive this row's identificator, so their reads are taken from the
      /// current row.
      /// </summary>
      public RowColumnValueAsserter<T> Column<T>(params IInputOfType<T>[] input)
      {
        if (input == null)
          throw new ArgumentNullException("input");

        if (input.Length == 0)
          throw new ArgumentException("input cannot be an empty array.", "input");

        return new RowColumnValueAsserter<T>(Model, RowContainer, CurrentIdentificator, input);
      }

      public RowColumnValueAsserter<string> Column(params TextBox[] input)
      {
        IInputOfType<string>[] newInput = input;
        return Column(newInput);
      }

      public RowColumnValueAsserter<int> Column(params NumberBox[] input)
      {
        IInputOfType<int>[] newInput = input;
        return Column(newInput);
      }

      public RowColumnValueAsserter<Double> Column(params CurrencyBox[] input)
      {
        IInputOfType<Double>[] newInput = input;
        return Column(newInput);
      }

      public RowColumnValueAsserter<DateTime> Column(params DateBox[] input)
      {
        IInputOfType<DateTime>[] newInput = input;
        return Column(newInput);
      }

      /// <summary>
      /// Option columns are also checked within the row and return a RowAsserter on the same row.
      /// </summary>
      public RowColumnOptionAsserter Column(params FieldOption[] option)
      {
        if(option == null)
          throw new ArgumentNullException("option");

        if (option.Length == 0)
          throw new ArgumentException("option");

        return new RowColumnOptionAsserter(Model, RowContainer, CurrentIdentificator, option);
      }

      /// <summary>
      /// Passes a null identificator, so these values are read outside the row.
      /// </summary>
      public ValueAsserter<T> That<T>(params IInputOfType<T>[] input)
      {
        if(input == null)
          throw new ArgumentNullException("input");

        return new ValueAsserter<T>(Model, null, input);
      }

      public DataGridAsserter That(IRowContainer grid)
      {
        if (grid == null)
          throw new ArgumentNullException("grid");

        return new DataGridAsserter(Model, grid, null);
      }

      public DocumentAsserter That(priroRo form)
      {
        if (form == null)
          throw new ArgumentNullException("form");

        return new DocumentAsserter(Model, form);
      }

      /// <summary>
      /// Unlike That&lt;T&gt;, this overload keeps the current row identificator.
      /// </summary>
      public OptionAsserter That(params FieldOption[] option)
      {
        if (option == null)
          throw new ArgumentNullException("option");

        if (option.Length == 0)
          throw new ArgumentException("option.Length cannot be 0", "option");

        return new OptionAsserter(Model, CurrentIdentificator, option);
      }

      /// <summary>
      /// The typed overloads route through That&lt;T&gt;, so they also read outside the row.
      /// </summary>
      public ValueAsserter<string> That(params TextBox[] input)
      {
        IInputOfType<string>[] newInput = input;
        return That(newInput);
      }

      public ValueAsserter<int> That(params NumberBox[] input)
      {
        IInputOfType<int>[] newInput = input;
        return That(newInput);
      }

      public ValueAsserter<double> That(params CurrencyBox[] input)
      {
        IInputOfType<double>[] newInput = input;
        return That(newInput);
      }

      public ValueAsserter<DateTime> That(params DateBox[] input)
      {
        IInputOfType<DateTime>[] newInput = input;
        return That(newInput);
      }

      /// <summary>
      /// Always true, like the other asserters' conversions, because failures throw earlier in the
      /// chain.
      /// </summary>
      public static implicit operator bool(RowAsserter asserter)
      {
        return true;
      }
    }
    #endregion

    #region Nested type: GridAsserter

    /// <summary>
    /// Base for column asserters, which need the grid again to build the RowAsserter they return.
    /// </summary>
    public abstract class GridAsserter : AssertBase
    {
      protected readonly IRowContainer Grid;

      protected GridAsserter(ICoreModel model, IRowContainer grid, IFieldIdentificator identificator) : base(model, identificator)
      {
        Grid = grid;
      }
    }
    #endregion

    #region Nested type: RowColumnOptionAsserter

    /// <summary>
    /// Checks option selection within one row and returns to that row.
    /// </summary>
    public class RowColumnOptionAsserter : GridAsserter
    {
      private readonly FieldOption[] _option;

      internal RowColumnOptionAsserter(ICoreModel model, IRowContainer grid, IFieldIdentificator identificator, FieldOption[] option) : base(model, grid, identificator)
      {
        _option = option;
      }

      /// <summary>
      /// Each option is checked with the row identificator; the first one that is not selected
      /// throws.
      /// </summary>
      public RowAsserter IsSelected()
      {
        foreach (FieldOption currentControl in _option)
          AssertChoice.IsSelected(currentControl, Model, CurrentIdentificator);

        return new RowAsserter(Model, Grid, CurrentIdentificator);
      }

      public RowAsserter IsNotSelected()
      {
        foreach (FieldOption currentControl in _option)
          AssertChoice.IsNotSelected(currentControl, Model, CurrentIdentificator);

        return new RowAsserter(Model, Grid, CurrentIdentificator);
      }
    }
    #endregion

    #region Nested type: RowColumnValueAsserter

    /// <summary>
    /// Value checks for columns of the current row; each returns a RowAsserter on the same row, so
    /// further columns or the next row can follow.
    /// </summary>
    public class RowColumnValueAsserter<T> : GridAsserter
    {
      private readonly IInputOfType<T>[] _input;

      internal RowColumnValueAsserter(ICoreModel model, IRowContainer grid, IFieldIdentificator identificator, params IInputOfType<T>[] input) : base(model, grid, identificator)
      {
        _input = input;
      }

      public RowAsserter IsEqualTo(T expectedValue)
      {
        foreach (IInputOfType<T> input in _input)
          AssertValue.AreEqual(expectedValue, input, Model, CurrentIdentificator);

        return new RowAsserter(Model, Grid, CurrentIdentificator);
      }

      public RowAsserter IsEmpty()
      {
        foreach (IInputOfType<T> input in _input)
          AssertValue.IsEmpty(input, Model, CurrentIdentificator);

        return new RowAsserter(Model, Grid, CurrentIdentificator);
      }

      public RowAsserter IsNotEmpty()
      {
        foreach (IInputOfType<T> input in _input)
          AssertValue.IsNotEmpty(input, Model, CurrentIdentificator);

        return new RowAsserter(Model, Grid, CurrentIdentificator);
      }
    }
    #endregion

    #region Nested type: DocumentAsserter

    public class DocumentAsserter : AssertBase
    {
      readonly priroRo _form;
      internal DocumentAsserter(ICoreModel model, priroRo form)
        : base(model, null)
      {
        _form = form;
      }

      /// <summary>
      /// Iterates the form's sections with eDocumentIterator and lets AssertNavigation compare the
      /// visited sections with the given pages. The model is cast to CoreModel, so any other
      /// ICoreModel implementation throws InvalidCastException.
      /// </summary>
      public AssertBuilder Navigates(params Section[] pages)
      {
        eDocumentIterator iter = new eDocumentIterator(_form);
        AssertNavigation.Is(iter, (CoreModel)Model, pages);

        return new AssertBuilder(Model, null);
      }
    }
    #endregion

    #region Nested type: OptionAsserter

    public class OptionAsserter : AssertBase
    {
      private readonly FieldOption[] _option;

      internal OptionAsserter(ICoreModel model, IFieldIdentificator identificator, FieldOption[] option) : base(model, identificator)
      {
        _option = option;
      }

      /// <summary>
      /// Every option must be selected in the model under the current identificator; the first one
      /// that is not throws.
      /// </summary>
      public AssertBuilder IsSelected()
      {
        foreach (FieldOption currentControl in _option)
          AssertChoice.IsSelected(currentControl, Model, CurrentIdentificator);

        return new AssertBuilder(Model, CurrentIdentificator);
      }

      public AssertBuilder IsNotSelected()
      {
        foreach (FieldOption currentControl in _option)
          AssertChoice.IsNotSelected(currentControl, Model, CurrentIdentificator);

        return new AssertBuilder(Model, CurrentIdentificator);
      }
    }
    #endregion

    #region Nested type: ProcessAsserter

    /// <summary>
    /// Walks the results of a process. The index points at the action last asserted (-1 before the
    /// first), and Action() steps one further; the Item methods check response items in the process
    /// context.
    /// </summary>
    public class ProcessAsserter
    {
      private readonly ProcessResult _result;
      /// <summary>
      /// Index into Results of the last asserted action; -1 means none yet.
      /// </summary>
      private readonly int _currentIndex;
      private static readonly ILog Log = LogManager.GetLogger(typeof(Assert.ProcessAsserter).FullName);

      internal ProcessAsserter(ProcessResult result)
      {
        _result = result;
        _currentIndex = -1;
      }

      /// <summary>
      /// Used by ActionAsserter so that after asserting action i, the next Action() moves to i + 1.
      /// </summary>
      internal ProcessAsserter(ProcessResult result, int index)
        : this(result)
      {
        _currentIndex = index;
      }

      /// <summary>
      /// Moves to the action after the current one. With three results, successive calls reach 0, 1
      /// and 2, and a fourth throws; with no results, the first call throws because -1 equals Count
      /// - 1.
      /// </summary>
      public ActionAsserter Action()
      {
        if (_currentIndex == _result.Results.Count - 1)
          throw new InvalidOperationException("Cannot move into action. You've reached the last action in the results.");

        return new ActionAsserter(_result, _currentIndex + 1);
      }

      /// <summary>
      /// Finds the single executed action of the given type by scanning Results; no match or
      /// several matches throw ArgumentException listing what was found. The returned asserter sits
      /// at that action's index, so a following Action() continues after it.
      /// </summary>
      public ActionAsserter Action<TActionType>() where TActionType : IAction
      {
        List<ActionResult> actionResults = new List<ActionResult>();

        foreach (ActionResult actionResult in _result.Results)
        {
          if (actionResult.Action is TActionType)
            actionResults.Add(actionResult);
        }

        if (actionResults.Count == 0)
        {
          // The ActionTypes keys list the executed action types and are used only to build the
          // error message.
          List<Type> actionTypes = new List<Type>(_result.ActionTypes.Keys);

          throw new ArgumentException(
            string.Format("The actionType {0} was not executed by the process. Actions of the following types were executed: {1}", typeof(TActionType).FullName, string.Join(", ", actionTypes.ConvertAll(input => input.FullName).ToArray()))
            );
        }

        if (actionResults.Count > 1)
        {
          throw new ArgumentException(
            string.Format("Cannot resolve a unique action for the actionType {0}. Multiple actions ({1}) of that type were executed by the process: {2}", 
            typeof (TActionType).FullName, 
            actionResults.Count,
            string.Join(", ", actionResults.ConvertAll(actionResult => actionResult.Action.ToString()).ToArray())
            )
            );
        }

        // IndexOf turns the matched result back into its position, for sequential navigation.
        ActionAsserter result = new ActionAsserter(_result, _result.Results.IndexOf(actionResults[0]));
        return result;
      }

      /// <summary>
      /// Asserts the action indicated by the parameter.
      /// </summary>
      /// <param name="action">The action to assert.</param>
      /// <returns>A ActionResultAsserter</returns>
      public ActionAsserter Action(IAction action)
      {
        if (action == null)
          throw new ArgumentNullException("action");

        // Existence is checked in ResultDictionary; the result is then located in Results by
        // IndexOf so that its position is known.
        if(!_result.ResultDictionary.ContainsKey(action))
          throw new ArgumentException(string.Format("The action {0} was not executed by the process.", action), "action");

        return new ActionAsserter(_result, _result.Results.IndexOf(_result.ResultDictionary[action]));
      }


      /// <summary>
      /// Checks that the item is registered in the context before checking process success. An
      /// unknown item is therefore an ArgumentException, while a failed process is reported as an
      /// NUnit assertion failure.
      /// </summary>
      public ItemAsserter<TData> Item<TData>(IResponseItem<TData> item) where TData : class
      {
        if (item == null)
          throw new ArgumentNullException("item");

        if (!_result.Context.Items.Contains(item))
          throw new ArgumentException(string.Format("Context doesn't contain the given item {0}", item));

        if (!_result.IsSuccess)
          throw new AssertionException(string.Format("Cannot assert item {0} because one or more actions inside the process failed: {1}", item, _result));

        return new ItemAsserter<TData>(_result, item);
      }

      /// <summary>
      /// Resolves the single context item of type TItem; zero or several matches throw
      /// ArgumentException naming the item types present.
      /// </summary>
      public ItemAsserter<TData> Item<TItem, TData>() where TItem : class, IResponseItem<TData> where TData : class
      {
        List<TItem> items = new List<TItem>();

        foreach (IResponseItem item in _result.Context.Items)
        {
          if (item is TItem)
            items.Add(item as TItem);
        }

        if (items.Count == 0)
          throw new ArgumentException(string.Format("The itemType {0} was not registered in the process. Items of the following types exists in the context: {1}", typeof(TItem).FullName, string.Join(", ", _result.Context.Items.ConvertAll(item => item.GetType().FullName).ToArray())));

        if (items.Count > 1)
          throw new ArgumentException(string.Format("Cannot resolve a unique item for the itemType {0}. Multiple items ({1}) of that type exists in the context: {2}", typeof(TItem).FullName, items.Count, string.Join(", ", items.ConvertAll(item => item.GetType().FullName).ToArray())));

        Log.DebugFormat("Item<{0}, {1}>() selected item {2}", typeof(TItem).Name, typeof(TData).Name, items[0].GetType().Name);

        // Success is checked only after the item is resolved, so type errors are reported first.
        if (!_result.IsSuccess)
          throw new AssertionException(string.Format("Cannot assert item {0} because one or more actions inside the process failed: {1}", items[0], _result));

        ItemAsserter<TData> result = new ItemAsserter<TData>(_result, items[0]);
        return result;
      }
    }
    #endregion

    #region Nested type: ActionAsserter

    /// <summary>
    /// Checks one action result by index and hands back a ProcessAsserter at the same index so the
    /// chain can continue.
    /// </summary>
    public class ActionAsserter
    {
      private readonly ProcessResult _result;
      private readonly int _currentIndex = -1;

      internal ActionAsserter(ProcessResult result, int index)
      {
        _result = result;
        _currentIndex = index;
      }

      /// <summary>
      /// Reads the result on demand from the shared results list.
      /// </summary>
      private ActionResult ActionResult
      {
        get { return _result.Results[_currentIndex]; }
      }

      /// <summary>
      /// The returned ProcessAsserter keeps this index, so its Action() steps to the following
      /// result.
      /// </summary>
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
      /// On failure the message is shown after the action; unlike in ValueAsserter, it is not used
      /// as a format string.
      /// </summary>
      public ProcessAsserter Is(Predicate<ActionResult> predicate, string message)
      {
        if (predicate == null)
          throw new ArgumentNullException("predicate");

        if (!predicate(ActionResult))
          NUnit.Framework.Assert.Fail("Predicate returned false for action {0} - {1}", ActionResult, message);

        return new ProcessAsserter(_result, _currentIndex);
      }
    }
    #endregion

    /// <summary>
    /// Checks the data of one response item, read from the process context at the moment Is is
    /// called.
    /// </summary>
    public sealed class ItemAsserter<T> where T : class
    {
      private readonly ProcessResult _result;
      private readonly IResponseItem<T> _item;
      private static readonly ILog Log = LogManager.GetLogger(typeof(ItemAsserter<T>).FullName);

      internal ItemAsserter(ProcessResult result, IResponseItem<T> item)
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
        if (predicate == null)
          throw new ArgumentNullException("predicate");
        
        T value = _item.GetData(_result.Context);
        Log.DebugFormat("Executing predicate for value {0}", value);

        if (!predicate(value))
          NUnit.Framework.Assert.Fail("Predicate returned false for item {0} - {1}", _item, message);

        // Returns a ProcessAsserter at index -1, so a following Action() starts again at the first
        // result.
        return new ProcessAsserter(_result);
      }
    }

    #region Nested type: XmlAsserter

    /// <summary>
    /// Holds the document under test and the state of one chain of XPath asserts: the XSLT to apply
    /// once on first use, a context node for relative XPaths, the empty-field behaviour, and a Skip
    /// flag set on children created by If when their condition is false. XPathAsserters read this
    /// state through their back reference.
    /// </summary>
    public class XmlAsserter
    {
      /// <summary>
      /// XPaths already asserted through That on this asserter; each may be used only once here.
      /// Children created by If have their own dictionary.
      /// </summary>
      private readonly Dictionary<string, XPathAsserter> _xpaths;
      /// <summary>
      /// Set before transforming, so the XSLT runs at most once even if it throws.
      /// </summary>
      private bool _transformed;
      internal XmlDocument Xml { get; private set; }
      internal ICoreModel Model { get; private set; }
      internal XPathAsserter.EmptyFieldBehaviour EmptyFieldBehaviour { get; private set; }
      /// <summary>
      /// When true, the next XPath assert replaces its check with IsEmpty or NotExists, according
      /// to EmptyFieldBehaviour.
      /// </summary>
      internal bool Skip { get; set; }
      /// <summary>
      /// Set on children created by If, which take their default empty-field behaviour from here.
      /// </summary>
      private XmlAsserter ParentAsserter { get; set; }

      /// <summary>
      /// Shared by reference with XPathAsserters and with children created by If, so WithNamespace
      /// on any of them affects all of them.
      /// </summary>
      private XmlNamespaceManager _namespaceManager;

      internal XmlAsserter(XmlDocument xml, ICoreModel model, XPathAsserter.EmptyFieldBehaviour emptyFieldBehaviour, XmlNode contextNode, XmlAsserter parent)
      {
        if (xml == null)
          throw new ArgumentNullException("xml");

        Xml = xml;
        Model = model;
        EmptyFieldBehaviour = emptyFieldBehaviour;
        ContextNode = contextNode;
        _xpaths = new Dictionary<string, XPathAsserter>();
        ParentAsserter = parent;
        _namespaceManager = new XmlNamespaceManager(Xml.NameTable);
      }

      /// <summary>
      /// Applies the XSLT the first time any assert needs the document and replaces Xml with the
      /// result. Children created by If copy the already transformed Xml but not Xsl, so they never
      /// transform again.
      /// </summary>
      private void EnsureXslTransform()
      {
        if (Xsl == null || _transformed)
          return;

        // The flag is set first, so if Transform throws, later calls return early and keep the
        // untransformed Xml.
        _transformed = true;

        Xml = Transform(Xml, Xsl, XslArgs);
        Assert.Log.DebugFormat("Applied XSLT");
      }

      /// <summary>
      /// Asserts that an error was thrown by the XSLT. This method must be called AFTER all other asserts.
      /// </summary>
      /// <remarks>Please note that the transformation is only applied after invoking the first assert (that is, any method that invokes That(xpath)).
      /// If you don't want to assert (e.g. you just want to make sure that an exception is thrown when the XSLT is applied) invoke That("/DOC").
      /// This is one of the few asserts that has to be applied LAST. So, there will not be any transformation applied before invoking That("/DOC").
      /// It makes no sense invoking this method before some other asserts.</remarks>
      public void IsTerminated()
      {
        IsTerminated(null);
      }

      /// <summary>
      /// Runs the transformation expecting it to throw, and an optional predicate checks the
      /// exception message. If the XSLT already ran during an earlier assert, EnsureXslTransform
      /// returns at once and the method fails with 'Expected XSLT to throw exception.'
      /// </summary>
      public void IsTerminated(Expression<Predicate<string>> predicateExpression)
      {
        if (Xsl == null)
          throw new InvalidOperationException(
            "Cannot assert using Fails without specifying an XSLT. Fails() is intended to catch exceptions thrown by the XSLT. Supply an XSLT to Assert.Using() to correct this.");

        try
        {
          EnsureXslTransform();
        }
        catch (Exception exception)
        {
          if (predicateExpression != null)
          {
            // The expression is compiled to run it, and its text is kept for the failure message,
            // for example m => m.Contains("missing").
            Predicate<string> predicate = predicateExpression.Compile();

            if (!predicate(exception.Message))
            {
              NUnit.Framework.Assert.Fail("Predicate '{0}' failed. Message is '{1}'.", predicateExpression.ToString(), exception.Message);
            }
          }

          // Any exception counts as the expected termination once the predicate, if given, accepts
          // its message.
          return;
        }

        NUnit.Framework.Assert.Fail("Expected XSLT to throw exception.");
      }

      /// <summary>
      /// Starts an assert on one XPath. The transformation is applied first so the XPath sees the
      /// final document; repeating an XPath on the same asserter throws ArgumentException.
      /// </summary>
      public XPathAsserter That(string xpath)
      {
        EnsureXslTransform();

        if (xpath == null)
          throw new ArgumentNullException("xpath");

        if (_xpaths.ContainsKey(xpath))
          throw new ArgumentException(
            string.Format("XPath {0} already asserted. You can only assert a given XPath once.", xpath), "xpath");

        // The statement text, for example That("/DOC/Name"), starts the description used in
        // failure messages; the operation called next is appended to it.
        XPathAsserter xpathAsserter = new XPathAsserter(this, Model, xpath, string.Format("That(\"{0}\")", xpath), _namespaceManager);

        _xpaths[xpath] = xpathAsserter;
        return xpathAsserter;
      }

      /// <summary>
      /// Starts a 'new' XML asserter with a context node (is then context node available for id()-lookups).
      /// </summary>
      /// <param name="xpath">The xpath.</param>
      /// <returns></returns>
      public XmlAsserter Inside(string xpath)
      {
        // Narrows the scope to exactly one node. Relative XPaths are tried under the current
        // context node and, if nothing matches there, under its parent; absolute XPaths and the
        // first call search the whole document. The same asserter is returned with ContextNode
        // replaced.
        EnsureXslTransform();

        // Inside a skipped If branch, the scope is left unchanged.
        if (Skip)
          return this;

        if (xpath == null)
          throw new ArgumentNullException("xpath");

        XmlNodeList nodeList;

        if (ContextNode != null && !xpath.StartsWith("/"))
        {
          nodeList = ContextNode.SelectNodes(xpath, _namespaceManager);
          if (nodeList == null || nodeList.Count == 0)
          {
            // Falls back to the parent so that a sibling of the current context node can be
            // selected.
            nodeList = ContextNode.ParentNode.SelectNodes(xpath, _namespaceManager);
          }
        }
        else
          nodeList = Xml.SelectNodes(xpath, _namespaceManager);

        if (nodeList == null || nodeList.Count == 0)
          throw new ArgumentException(string.Format("XPath {0} returns no nodes.", xpath), "xpath");

        // Several matches are rejected because later relative XPaths need a single context node.
        if (nodeList.Count > 1)
          throw new ArgumentException(string.Format("XPath {0} returns multiple nodes - {1}.", xpath, nodeList.Count), "xpath");

        ContextNode = nodeList[0];
        return this;
      }

      /// <summary>
      /// Node that relative XPaths are evaluated against; null means the whole document.
      /// </summary>
      private XmlNode ContextNode { get; set; }

      /// <summary>
      /// Read by If(string) to test XSL parameters, and copied to children created by If.
      /// </summary>
      public XsltArgumentList XslArgs { get; internal set; }

      internal XslCompiledTransform Xsl { get; set; }

      /// <summary>
      /// Ifs the specified field option.
      /// </summary>
      /// <param name="option">The field option.</param>
      /// <remarks>The behaviour when dealing with empty fields is taken from visited <see cref="XmlAsserter"/>. If it is the first asserter
      /// empty fields will be interpreted as represented by nodes with no values.</remarks>
      /// <returns></returns>
      public XmlAsserter If(FieldOption option)
      {
        // A child's own behaviour may have been forced to NoNode by a false condition, so the
        // parent's setting is used when there is a parent.
        return If(option, ParentAsserter != null ? ParentAsserter.EmptyFieldBehaviour : EmptyFieldBehaviour);
      }

      /// <summary>
      /// Ifs the specified input.
      /// </summary>
      /// <param name="input">The input.</param>
      /// <remarks>The behaviour when dealing with empty fields is taken from visited <see cref="XmlAsserter"/>. If it is the first asserter
      /// empty fields will be interpreted as represented by nodes with no values.</remarks>
      /// <returns></returns>
      public XmlAsserter If(IInput input)
      {
        return If(input, ParentAsserter != null ? ParentAsserter.EmptyFieldBehaviour : EmptyFieldBehaviour);
      }

      /// <summary>
      /// Ifs the specified field option and sets the behaviour for dealing with empty fields.
      /// </summary>
      /// <param name="option">The field option.</param>
      /// <param name="behaviour">The behaviour when dealing with empty fields.</param>
      /// <returns></returns>
      public XmlAsserter If(FieldOption option, XPathAsserter.EmptyFieldBehaviour behaviour)
      {
        // Ends any open If on this asserter, then returns a child sharing Xml, Model, the context
        // node and the namespace manager. When the option is in the selected path and selected,
        // the child asserts normally with the given behaviour; otherwise it is marked Skip with
        // NoNode, so its next XPath assert checks that the node does not exist.
        EnsureXslTransform();
        
        EndIf();

        if (Skip)
          return this;

        if(option == null)
          throw new ArgumentNullException("option");

        if(Model == null)
          throw new InvalidOperationException("Model is null.");

        // Both conditions are needed: an option that is selected but not in the selected path
        // counts as false.
        bool execute = option.IsInSelectedPath(Model) && option.IsSelected(Model);
        // ParentAsserter is set to this, so a further If on the child takes its default behaviour
        // from here.
        XmlAsserter child = new XmlAsserter(Xml, Model, execute ? behaviour : XPathAsserter.EmptyFieldBehaviour.NoNode, ContextNode, this) { Skip = !execute, XslArgs = XslArgs, _namespaceManager = _namespaceManager };
        return child;
      }

      /// <summary>
      /// Ifs the specified input and sets the behaviour for dealing with empty fields.
      /// </summary>
      /// <param name="input">The input.</param>
      /// <param name="behaviour">The behaviour when dealing with empty fields.</param>
      /// <returns></returns>
      public XmlAsserter If(IInput input, XPathAsserter.EmptyFieldBehaviour behaviour)
      {
        // Same as the option form, except that the condition is that the input is in the selected
        // path and has a value.
        EnsureXslTransform();
        
        EndIf();

        if (Skip)
          return this;

        if (input == null)
          throw new ArgumentNullException("input");

        if (Model == null)
          throw new InvalidOperationException("Model is null.");

        bool execute = input.IsInSelectedPath(Model) && !input.IsEmpty(Model);

        XmlAsserter child = new XmlAsserter(Xml, Model, execute ? behaviour : XPathAsserter.EmptyFieldBehaviour.NoNode, ContextNode, this) { Skip = !execute, XslArgs = XslArgs, _namespaceManager = _namespaceManager };

        return child;
      }

      /// <summary>
      /// Clears Skip so the asserts that follow on this asserter run normally.
      /// </summary>
      public XmlAsserter EndIf()
      {
        EnsureXslTransform();

        Skip = false;
        return this;
      }

      public static implicit operator bool(XmlAsserter asserter)
      {
        return true;
      }

      /// <summary>
      /// Registers a prefix so XPaths using it can resolve; it returns this for chaining and must
      /// come before the XPaths that use the prefix.
      /// </summary>
      public XmlAsserter WithNamespace(string prefix, string uri)
      {
        _namespaceManager.AddNamespace(prefix, uri);
        return this;
      }

      /// <summary>
      /// Declares the checks available on one XPath. TReturn is XmlAsserter for XPathAsserter, so
      /// the chain continues with the next That, and the conditional asserter itself for
      /// ConditionalXPathAsserter, so further checks stay under the same condition.
      /// </summary>
      public abstract class XPathAsserterBase<TReturn>
      {
        protected XmlAsserter _xmlAsserter;
        protected readonly ICoreModel _model;
        protected string _xpath;
        /// <summary>
        /// Readable description of the chain so far, for example That("/a").IsEqualTo("x"), used in
        /// failure and log messages.
        /// </summary>
        protected readonly StringBuilder _statement;
        protected XmlNamespaceManager _namespaceManager;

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

        public abstract XmlAsserter IsEqualTo(InputField field, string oldValue, string newValue);

        protected XPathAsserterBase(XmlAsserter xml, ICoreModel model, string xpath, string statement, XmlNamespaceManager namespaceManager)
        {
          if (xml == null)
            throw new ArgumentNullException("xml");

          if (xpath == null)
            throw new ArgumentNullException("xpath");

          _xmlAsserter = xml;
          _model = model;
          _xpath = xpath;
          _statement = new StringBuilder(statement);
          _namespaceManager = namespaceManager;
        }
      }

      /// <summary>
      /// Runs the checks on one XPath against the owning XmlAsserter's document or context node.
      /// Each check first records its description, then calls Skip() to honour a false If, then
      /// throws through NUnit on a mismatch.
      /// </summary>
      public class XPathAsserter : XPathAsserterBase<XmlAsserter>
      {
        private bool _isOperationSet;
        /// <summary>
        /// Index substituted for {0} in the XPath by the DropDownList and CheckBoxList checks; null
        /// until Counter is called.
        /// </summary>
        private int? _counter;
        /// <summary>
        /// The expected value, field and option are remembered only to build the log line in
        /// GetExpectationMessage.
        /// </summary>
        private string _expectedValue;
        private InputField _expectedField;
        private FieldOption _expectedOption;

        internal XPathAsserter(XmlAsserter xml, ICoreModel model, string xpath, string statement, XmlNamespaceManager namespaceManager)
          : base(xml, model, xpath, statement, namespaceManager)
        {
        }

        /// <summary>
        /// Only the first operation is recorded, so nested calls, such as IsEqualTo delegating to
        /// IsEmpty, keep the caller's description.
        /// </summary>
        private void SetOperation(string operation)
        {
          if (!_isOperationSet)
            _statement.Append(operation);

          _isOperationSet = true;
        }

        /// <summary>
        /// Gets the current node. Checks if any failure conditions are met.
        /// </summary>
        /// <param name="throwExceptionWhenNotUnique">if set to <c>true</c> [throw exception when not unique].</param>
        /// <param name="throwExceptionWhenNotFound">if set to <c>true</c> [throw exception when not found].</param>
        /// <returns></returns>
        private XmlNode GetCurrentNode(bool throwExceptionWhenNotUnique, bool throwExceptionWhenNotFound)
        {
          // Relative to the context node when Inside has set one, otherwise taken from the whole
          // document.
          XmlNodeList nodes = _xmlAsserter.ContextNode == null ? _xmlAsserter.Xml.SelectNodes(_xpath, _namespaceManager) : _xmlAsserter.ContextNode.SelectNodes(_xpath, _namespaceManager);

          bool hasResult = nodes != null && nodes.Count > 0;

          // Assert.Fail throws, so nodes[0] is never reached once a failure is raised; with
          // throwExceptionWhenNotFound false, an empty result returns null.
          if (!hasResult)

            if (throwExceptionWhenNotFound)
              NUnit.Framework.Assert.Fail(string.Format("{0} --> No node at XPath '{1}' ", _statement, _xpath));
            else
              return null;

          else if (throwExceptionWhenNotUnique && nodes.Count > 1)
            NUnit.Framework.Assert.Fail(string.Format("{0} --> Multiple nodes ({1}) at XPath '{2}' with values {3}", _statement, nodes.Count, _xpath, GetNodeListValues(nodes)));

          return nodes[0];
        }

        /// <summary>
        /// Renders the node texts as 'a', 'b' for the multiple-nodes message.
        /// </summary>
        private static string GetNodeListValues(XmlNodeList nodeList)
        {
          List<string> values = new List<string>(nodeList.Count);

          foreach (XmlNode node in nodeList)
            values.Add(string.Format("'{0}'", node.InnerText));

          return string.Join(", ", values.ToArray());
        }

        /// <summary>
        /// Throws ArgumentException rather than an assertion failure, because an empty required
        /// field in the selected path means the test data is incomplete, not that the XML is wrong.
        /// Empty fields that are optional or outside the path pass.
        /// </summary>
        private void ValidateRequired(InputField field)
        {
          if (field.IsEmpty(_model))
            if (field.IsInSelectedPath(_model) && field.EvaluateRequired(_model))
              throw new ArgumentException(
                string.Format(
                  "{0} --> field {1} is required, but has no value. Be sure to set a value for all required fields.",
                  _statement, field), "field");
        }

        /// <summary>
        /// Evaluates if asserting on the current XPath should be skipped. If so <code>IsEmpty()</code> is performed.
        /// </summary>
        /// <returns>True if the current XPath asserter should be skipped. False otherwise.</returns>
        private bool Skip()
        {
          // The flag is saved here and restored around the substitute check.
          bool skip = _xmlAsserter.Skip;

          try
          {
            if (_xmlAsserter.Skip)
            {
              Log.DebugFormat("Skipped {0}, instead performing:", _statement);
              // Cleared first because IsEmpty and NotExists call Skip() themselves; with the flag
              // still set, they would recurse without end.
              _xmlAsserter.Skip = false;

              // A branch skipped by If carries NoNode, so in that case the node must be absent.
              if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode)
                IsEmpty();

              if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode)
                NotExists();
            }
          }
          finally
          {
            _xmlAsserter.Skip = skip;
          }

          // Returns the restored flag, so the caller skips its own check when the branch is
          // skipped.
          return _xmlAsserter.Skip;
        }

        /// <summary>
        /// Builds the debug line with StringTemplate using $ delimiters. With a field it reads like
        /// /DOC/Name == TextBox Name ('Ann'); with a value only, /DOC/Age == '30'; otherwise,
        /// /DOC/Item is empty.
        /// </summary>
        internal string GetExpectationMessage(string assert)
        {
          Template template;

          if (_expectedField != null)
          {
            template = new Template("$xpath$ $assert$ $fieldType$ $fieldName$ ('$value$')", '$', '$');
            template.Add("fieldType", _expectedField.GetType().Name);
            template.Add("fieldName", _expectedField.Name);

            // For a field, the value shown is the expected option name if there is one, then a
            // recorded expected value, then the field's current value.
            if (_expectedOption != null)
              template.Add("value", _expectedOption.Name);
            else if (_expectedValue != null)
              template.Add("value", _expectedValue);
            else
              template.Add("value", _expectedField.GetStringValue(_model));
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
        /// Checks that the current XPath has a value equal to the supplied method parameter.
        /// </summary>
        /// <remarks>
        /// Fails if:
        /// <br /><list type="number">
        /// <item>Not the exact number of nodes at the current XPath.</item>
        /// <item>The value node is not equal to the supplied method parameter.</item>
        /// </list>
        /// </remarks>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override XmlAsserter IsEqualTo(IConvertible value)
        {
          // The description is recorded before the null check, so even a rejected call appears in
          // later messages.
          SetOperation(string.Format(".IsEqualTo(\"{0}\")", value));

          if (Skip())
            return _xmlAsserter;

          if (value == null)
            throw new ArgumentException(string.Format("{0} --> argument value cannot be null", _statement), "value");

          // Convert.ToString renders the value, so 30 becomes "30"; the node's InnerText, which
          // includes all descendant text, must match it exactly.
          _expectedValue = Convert.ToString(value);
          NUnit.Framework.Assert.AreEqual(_expectedValue, GetCurrentNode(true, true).InnerText, _statement.ToString());
          Log.DebugFormat(GetExpectationMessage("=="));

          return _xmlAsserter;
        }

        /// <summary>
        /// Uses the owning asserter's empty-field behaviour.
        /// </summary>
        public override XmlAsserter IsEqualTo(InputField field)
        {
          return IsEqualTo(field, _xmlAsserter.EmptyFieldBehaviour);
        }

        public override XmlAsserter IsEqualTo(InputField field, EmptyFieldBehaviour behaviour)
        {
          SetOperation(string.Format(".IsEqualTo({0}, {1})", field != null ? field.Name : "null", behaviour));

          if (Skip())
            return _xmlAsserter;

          if (field == null)
            throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));

          if (_model == null)
            throw new InvalidOperationException(string.Format("{0} --> model is null. Invoke Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

          // Remembered before validation so the log message names the field.
          _expectedField = field;

          ValidateRequired(field);

          // An empty field is checked by shape, not by text: EmptyNode requires a single node with
          // no content, and NoNode requires no node at all.
          if (field.IsEmpty(_model))
          {
            if (behaviour == EmptyFieldBehaviour.EmptyNode)
              return IsEmpty("==");
            if (behaviour == EmptyFieldBehaviour.NoNode)
              return NotExists("==");
          }

          // GetStringValue gives the field's value as text, which is compared with the node's
          // InnerText.
          string value = field.GetStringValue(_model);
          NUnit.Framework.Assert.AreEqual(value, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of field {2}", _statement, _xpath, field.Name);
          Log.DebugFormat(GetExpectationMessage("=="));

          return _xmlAsserter;
        }

        /// <summary>
        /// Compares after a string replacement on the field value; for example, with value "1 234"
        /// and " " replaced by "", the node must contain "1234". Empty fields follow the owning
        /// asserter's empty-field behaviour, not a parameter.
        /// </summary>
        public override XmlAsserter IsEqualTo(InputField field, string oldValue, string newValue)
        {
          SetOperation(string.Format(".IsEqualTo({0}, {1}, {2})", field != null ? field.Name : "null", oldValue, newValue));

          if (Skip())
            return _xmlAsserter;

          if (field == null)
            throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));

          if (_model == null)
            throw new InvalidOperationException(string.Format("{0} --> model is null. Invoke Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

          _expectedField = field;

          ValidateRequired(field);

          if (field.IsEmpty(_model))
          {
            if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode)
              return IsEmpty("==");
            if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode)
              return NotExists("==");
          }

          // Replace acts on every occurrence of oldValue, not just the first.
          _expectedValue = field.GetStringValue(_model).Replace(oldValue, newValue);

          NUnit.Framework.Assert.AreEqual(_expectedValue, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of field {2} after string replace '{3}'->'{4}'",
                          _statement, _xpath, field.Name, oldValue, newValue);

          Log.DebugFormat(GetExpectationMessage("=="));

          return _xmlAsserter;
        }

        /// <summary>
        /// Describes the arguments for the statement: fields by name and other values in quotes,
        /// for example FirstName, " ", "Smith".
        /// </summary>
        private static string GetArgsAsString(object[] args)
        {
          List<string> argsAsString = new List<string>();

          if (args != null)
          {
            foreach (object arg in args)
            {
              InputField field = arg as InputField;

              if (field != null)
                argsAsString.Add(field.Name);
              else
                argsAsString.Add(string.Format("\"{0}\"", arg));
            }
          }
          else
            argsAsString.Add("null");

          return string.Join(", ", argsAsString.ToArray());
        }

        /// <summary>
        /// Checks that the current XPath has a value equal to all the supplied method parameters, concatenated.
        /// </summary>
        /// <remarks>Fails if:
        /// <br />1) The current XPath doesn't have exactly one node.
        /// <br />2) If the node has a different value than the method parameter.
        /// </remarks>
        /// <param name="values">The values.</param>
        /// <returns></returns>
        public override XmlAsserter IsEqualTo(params object[] values)
        {
          string argsAsString = GetArgsAsString(values);
          SetOperation(string.Format(".IsEqualTo({0})", argsAsString));

          if (Skip())
            return _xmlAsserter;

          if (values == null)
            throw new ArgumentNullException(string.Format("{0} --> argument values cannot be null", _statement), "values");

          // Builds the expected text by concatenation. With fields FirstName = "John" and LastName
          // = "Smith" and values (FirstName, " ", LastName), the node must contain "John Smith";
          // null entries add nothing.
          StringBuilder builder = new StringBuilder();

          foreach (object value in values)
          {
            InputField field = value as InputField;
            if (field != null)
            {
              if (_model == null)
                throw new InvalidOperationException(string.Format("{0} --> cannot invoke IsEqualTo(params object[])) with a Field when Model is not set. Use Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

              // Every field entry must pass the required-field check before its value is appended.
              ValidateRequired(field);

              builder.Append(field.GetStringValue(_model));
            }
            else
              builder.Append(value);
          }

          _expectedValue = builder.ToString();
          NUnit.Framework.Assert.AreEqual(_expectedValue, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of {2}", _statement, _xpath, argsAsString);
          Log.DebugFormat(GetExpectationMessage("=="));
          return _xmlAsserter;
        }

        /// <summary>
        /// Asserts that the value of the given option is the same as in the current XPath.
        /// </summary>
        /// <param name="option">The option.</param>
        /// <returns></returns>
        public override XmlAsserter IsEqualTo(FieldOption option)
        {
          // Expects the node text to be the option's name; the parent field is recorded only for
          // the log message.
          SetOperation(string.Format(".IsEqualTo({0})", (option != null ? option.Name : "null")));

          if (Skip())
            return _xmlAsserter;

          if (option == null)
            throw new ArgumentNullException("option", string.Format("{0} --> option cannot be null", _statement));

          _expectedOption = option;
          _expectedField = (InputField)option.ParentField;
          
          if (_model == null)
            throw new InvalidOperationException(string.Format("{0} --> model is null. Invoke Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

          NUnit.Framework.Assert.AreEqual(option.Name, GetCurrentNode(true, true).InnerText, "{0} --> expected node at XPath '{1}' to have value of option {2}", _statement, _xpath, option.Name);
          Log.DebugFormat(GetExpectationMessage("=="));
          return _xmlAsserter;
        }

        /// <summary>
        /// Checks if the node at the current XPath matches the supplied <code>DropDownLists</code>. 
        /// If the <code>XPathAsserter</code> has a <code>Counter</code> set and if the <code>EmptyFieldBehaviour</code> is set to <code>EmptyNode</code> 
        /// the method will check that the number of nodes matching the XPath is equal to the number of supplied <code>DropDownLists</code>. 
        /// If the <code>EmptyFieldBehaviour</code> is set to <code>NodeNode</code> and the <code>Counter</code> is set 
        /// the method will check that the number of nodes matching the XPath is equal to the number of non-empty (ie selected) <code>DropDownList</code>s.
        /// </summary>
        /// <param name="dropDownLists">The drop down lists to match with node values.</param>
        /// <remarks>Will throw ArgumentNullException if no <code>DropDownLists</code> are supplied to method. Use the overload that takes and array of objects when 
        /// you want to check that the node has no value since no array of <code>DropDownLists</code> means nothing to assert.</remarks>
        /// <returns></returns>
        public override XmlAsserter IsEqualTo(params DropDownList[] dropDownLists)
        {
          // Checked before SetOperation, so in a skipped If branch nothing is recorded and no
          // substitute IsEmpty or NotExists check runs for the lists.
          if (_xmlAsserter.Skip)
            return _xmlAsserter;

          SetOperation(string.Format(".IsEqualTo({0})", GetArgsAsString(dropDownLists)));

          if (Skip())
            return _xmlAsserter;

          if (dropDownLists == null)
            throw new ArgumentNullException("dropDownLists", string.Format("{0} --> argument dropDownLists cannot be null", _statement));

          // Each list gets its own XPath, with "{0}" replaced by the counter, which increases per
          // list; the original XPath is restored afterwards. With "/Doc/Skill[{0}]/Level",
          // Counter(1) and three lists, the XPaths use [1], [2] and [3]. Without a counter,
          // Convert.ToString of null gives an empty string and "{0}" is removed.
          string xpathParameter = _xpath;
          int successfulAsserts = 0;

          foreach (DropDownList ddl in dropDownLists)
          {
            _expectedField = ddl;

            _xpath = xpathParameter.Replace("{0}", Convert.ToString(_counter++));
            if (!ddl.IsEmpty(_model))
            {
              // Counts the lists that had a selection, for the NoNode count check.
              successfulAsserts++;
              IsEqualTo((MultipleChoiceControl)ddl);
              // Cleared so the next list's message does not show this list's option.
              _expectedOption = null;
            }
            else
            {
              // An empty list is expected as an empty node or a missing node, matching the owning
              // asserter's behaviour.
              if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode)
                IsEmpty("==");
              else if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode)
                NotExists();
            }
          }

          _xpath = xpathParameter;

          // With a counter, the total number of matching siblings is also checked: every list for
          // EmptyNode, only selected ones for NoNode. This registers a new XPath on the owning
          // XmlAsserter through That.
          if (_counter.HasValue)
          {
            if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.EmptyNode)
              _xmlAsserter.That(GetCountXPath(_xpath)).Count(dropDownLists.Length);
            else if (_xmlAsserter.EmptyFieldBehaviour == EmptyFieldBehaviour.NoNode)
              _xmlAsserter.That(GetCountXPath(_xpath)).Count(successfulAsserts);
          }

          return _xmlAsserter;
        }

        /// <summary>
        /// Checks if the values of the node at the current XPath is equal to the selected option of the given <code>MultipleChoiceControl</code>.
        /// </summary>
        /// <param name="field">The multiple choice control (<code>DropDownList</code> or <code>OptionButtonList</code>) to match with node value.</param>
        /// <returns></returns>
        public override XmlAsserter IsEqualTo(MultipleChoiceControl field)
        {
          return IsEqualTo(field, _xmlAsserter.EmptyFieldBehaviour);
        }

        /// <summary>
        /// Compares the node text with the name of the single selected option; several selected
        /// options throw ArgumentException, since one node holds one value.
        /// </summary>
        public override XmlAsserter IsEqualTo(MultipleChoiceControl field, EmptyFieldBehaviour behaviour)
        {
          SetOperation(string.Format(".IsEqualTo({0}, {1})", field != null ? field.Name : "null", behaviour));

          if (Skip())
            return _xmlAsserter;

          if (field == null)
            throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));

          _expectedField = field;

          if (_model == null)
            throw new InvalidOperationException(string.Format("{0} --> model is not set. Use Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

          ValidateRequired(field);

          // IsEmpty and NotExists are called here through their public forms, so the log says 'is
          // empty' or 'doesn't exist' rather than '=='.
          if (field.IsEmpty(_model))
          {
            if (behaviour == EmptyFieldBehaviour.EmptyNode)
              return IsEmpty();

            if (behaviour == EmptyFieldBehaviour.NoNode)
              return NotExists();
          }

          if (field.GetSelectedOptionCount(_model) > 1)
            throw new ArgumentException(
              string.Format("{0} --> XPath '{1}' contains has several selected options ({2}) ", _statement, _xpath,
                            field.GetSelectedOptionCount(_model)));

          // Get selected options
          IFieldOption[] selectedOptions = field.GetSelectedOptions(_model);

          // Take the first selected option
          _expectedOption = (FieldOption)selectedOptions[0];

          // Find the text of the node at the given XPath
          //Compare the text
          NUnit.Framework.Assert.AreEqual(_expectedOption.Name,
                          GetCurrentNode(true, true).InnerText,
                          "{0} --> expected node at XPath '{1}' to have the selected option of field {2}.", _statement, _xpath,
                          field.Name);

          Log.DebugFormat(GetExpectationMessage("=="));
          return _xmlAsserter;
        }

        /// <summary>
        /// Checks multiple XPath nodes (matches XPath combined with a counter) with the values of the checkboxes. The XmlAsserter
        /// must have a <code>Counter</code> set. Each checkbox must be checked for the XPath the counter resolves to on that position.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when <code>field</code> is null</exception>
        /// <exception cref="NotImplementedException">Thrown when the <code>XPathAsserter</code> doesn't have a counter set.</exception>
        /// <param name="field">The CheckBoxList to assert.</param>
        /// <returns></returns>
        public override XmlAsserter IsEqualTo(CheckBoxList field)
        {
          return IsEqualTo(field, _xmlAsserter.EmptyFieldBehaviour);
        }

        /// <summary>
        /// Checks a checkbox list against numbered sibling nodes, one per checked option, in order.
        /// With options A, B and C, where A and C are checked, and Counter(1), "/Doc/Opt[{0}]" must
        /// give "A" at [1] and "C" at [2].
        /// </summary>
        public override XmlAsserter IsEqualTo(CheckBoxList field, EmptyFieldBehaviour behaviour)
        {
          SetOperation(string.Format(".IsEqualTo({0}, {1})", field != null ? field.Name : "null", behaviour));

          if (Skip())
            return _xmlAsserter;

          if (field == null)
            throw new ArgumentNullException("field", string.Format("{0} --> argument field cannot be null", _statement));

          if (_model == null)
            throw new InvalidOperationException(string.Format("{0} --> model is not set. Use Assert.Using(XmlDocument, ICoreModel) to specify the model.", _statement));

          _expectedField = field;

          ValidateRequired(field);

          if (field.IsEmpty(_model))
          {
            if (behaviour == EmptyFieldBehaviour.EmptyNode)
            {
              // For an empty list with EmptyNode, one empty node is expected per option, each at
              // the next counter position.
              string currentXPath = _xpath;

              foreach (IFieldOption option in field.GetOptions(null, _model))
              {
                _xpath = string.Format(currentXPath, _counter++);
                IsEmpty();
              }

              return _xmlAsserter;
            }

            if (behaviour == EmptyFieldBehaviour.NoNode)
            {
              // For NoNode, no sibling matching the counted XPath may exist; Count(0) checks this
              // through NotExists.
              return _xmlAsserter.That(GetCountXPath(_xpath)).Count(0);
            }
          }

          //Check the nodes. Number of nodes matches checkbox's check status.
          if (!_counter.HasValue)
            throw new NotImplementedException("Haven't implemented IsEqualTo(CheckBoxList) when Counter is not set.");

          // Selected options are consumed in order, each taking the next counter value.
          IFieldOption[] selectedOptions = field.GetSelectedOptions(_model);
          string currentXPathWithIndexes = _xpath;

          foreach (IFieldOption option in selectedOptions)
          {
            _xpath = string.Format(currentXPathWithIndexes, _counter++);
            NUnit.Framework.Assert.AreEqual(option.Name,
                            GetCurrentNode(true, true).InnerText,
                            "Expectations not met for node at XPath {0}, expected node to have the selected option of field {1}.", _xpath, field.Name);

            Log.DebugFormat("'{0}' == '{1}' ({2})", _xpath, option.Name, field.Name);
          }

          return _xmlAsserter;
        }

        public static string GetCountXPath(string xpath)
        {
          if (xpath == null)
            throw new ArgumentNullException("xpath");

          // A trailing slash would leave an empty name, so it is rejected.
          if (xpath.EndsWith("/"))
            throw new ArgumentException(string.Format("XPath cannot end with / - '{0}'", xpath), "xpath");

          // Bracketed placeholders are removed before bare ones, so no empty brackets remain.
          xpath = xpath.Replace("[{0}]", string.Empty).Replace("{0}", string.Empty);

          int position = xpath.LastIndexOf("/");

          // Keeps the path up to and including the last slash; with no slash, LastIndexOf gives
          // -1, the start is empty, and the whole XPath becomes the name.
          string start = xpath.Substring(0, position + 1);

          string name = xpath.Substring(position + 1);

          return string.Format("{0}*[starts-with(name(.), '{1}')]", start, name);
        }

        /// <summary>
        /// Passes the node's InnerText to the predicate and fails when it returns false; no
        /// operation is recorded in the statement.
        /// </summary>
        public override XmlAsserter Is(Predicate<string> predicate)
        {
          if (Skip())
            return _xmlAsserter;

          if (predicate == null)
            throw new ArgumentNullException("predicate");

          if (!predicate(GetCurrentNode(true, true).InnerText))
            NUnit.Framework.Assert.Fail("Predicate<string> for XPath {0} returned false", _xpath);

          return _xmlAsserter;
        }

        /// <summary>
        /// Checks the Skip flag directly instead of calling Skip(), so in a skipped branch no
        /// substitute check runs.
        /// </summary>
        public override XmlAsserter Is(Predicate<XmlNode> predicate)
        {
          if(_xmlAsserter.Skip)
            return _xmlAsserter;

          if(predicate == null)
            throw new ArgumentNullException("predicate");

          if(!predicate(GetCurrentNode(true, true)))
            NUnit.Framework.Assert.Fail("Predicate<string> for XPath {0} returned false", _xpath);

          return _xmlAsserter;
        }

        public override XmlAsserter NotExists()
        {
          return NotExists("doesn't exist");
        }

        /// <summary>
        /// The assert label is used only in the log, so callers such as IsEqualTo can log '=='. The
        /// expected field is cleared so the message does not describe a field value.
        /// </summary>
        private XmlAsserter NotExists(string assert)
        {
          _expectedField = null;
          SetOperation("NotExists()");

          if (Skip())
            return _xmlAsserter;

          // Prefixed XPaths resolve through the namespace manager, as in the other lookups.
          XmlNode node = _xmlAsserter.ContextNode != null ? _xmlAsserter.ContextNode.SelectSingleNode(_xpath, _namespaceManager) : _xmlAsserter.Xml.SelectSingleNode(_xpath, _namespaceManager);

          // Any node at the XPath fails, and its OuterXml is quoted to show what was found.
          if (node != null)
            NUnit.Framework.Assert.Fail(string.Format("{0} --> expected XPath '{1}' to return no node, but node with OuterXml {2} found.", _statement, _xpath, node.OuterXml));

          Log.DebugFormat(GetExpectationMessage(assert));
          return _xmlAsserter;
        }

        /// <summary>
        /// Passes when at least one node matches; unlike most checks here, several matches are
        /// accepted.
        /// </summary>
        public override XmlAsserter Exists()
        {
          SetOperation(".Exists()");

          if (Skip())
            return _xmlAsserter;

          XmlNode node = _xmlAsserter.ContextNode != null ? _xmlAsserter.ContextNode.SelectSingleNode(_xpath, _namespaceManager) : _xmlAsserter.Xml.SelectSingleNode(_xpath, _namespaceManager);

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
        /// Requires exactly one node with no InnerXml; a node that contains only an empty child
        /// element still fails, because its InnerXml holds that element.
        /// </summary>
        private XmlAsserter IsEmpty(string assert)
        {
          SetOperation(".IsEmpty()");

          if (Skip())
            return _xmlAsserter;

          XmlNode node = GetCurrentNode(true, true);
          NUnit.Framework.Assert.AreEqual(string.Empty, node.InnerXml, "{0} --> Expected XPath '{1}' to be a node with no value (no InnerXml), but found node with value '{2}'", _statement, _xpath, node.InnerXml);
          Log.DebugFormat(GetExpectationMessage(assert));
          return _xmlAsserter;
        }

        /// <summary>
        /// Count(0) is delegated to NotExists, so zero is checked as absence; other counts are
        /// compared with the number of nodes the XPath selects in the current scope.
        /// </summary>
        public override XmlAsserter Count(int count)
        {
          SetOperation(string.Format(".Count({0})", count));

          if (Skip())
            return _xmlAsserter;

          if (count == 0)
            return NotExists();

          int nodeCount = 0;
          XmlNodeList nodeList = _xmlAsserter.ContextNode != null ? _xmlAsserter.ContextNode.SelectNodes(_xpath, _namespaceManager) : _xmlAsserter.Xml.SelectNodes(_xpath, _namespaceManager);
          if (nodeList != null)
            nodeCount = nodeList.Count;

          NUnit.Framework.Assert.AreEqual(count,
                          nodeCount,
                          string.Format("{0} --> expected XPath {1} to return {2} nodes", _statement, _xpath, count)
            );

          _expectedValue = Convert.ToString(count);
          Log.DebugFormat(GetExpectationMessage("count"));
          return _xmlAsserter;
        }

        /// <summary>
        /// Uses the supplied start-value when replacing {0} (only the first occurence) of the XPath supplied to method
        /// <code>That(string)</code>. The counter is only used by method <code>IsEqualTo(DropDownList[])</code> 
        /// to check a XPath with a matching number of DropDownLists.
        /// </summary>
        /// <example><code>
        /// <![CDATA[
        /// <Skills>
        ///   <PersonalSkill>
        ///       <CategoryName>Team Work</CategoryName>
        ///       <LevelOfExperience>Knowledge of</LevelOfExperience>
        ///       <LengthOfExperience>Less than 1 yr</LengthOfExperience>        
        ///   </PersonalSkill>
        ///   <PersonalSkill>
        ///       <CategoryName>Math</CategoryName>
        ///       <LevelOfExperience>Knowledge of</LevelOfExperience>
        ///       <LengthOfExperience>1 - 3 yrs</LengthOfExperience>        
        ///   </PersonalSkill>
        /// </Skills>
        /// ]]>
        /// </code>The xpath in this example would be<code>/Skills/PersonalSkill[{0}]/CategoryName</code>.
        /// </example>
        /// <param name="start">The value to start the counter at.</param>
        /// <returns></returns>
        public override XPathAsserter Counter(int start)
        {
          // Inside a skipped If branch, the counter is left unset.
          if (_xmlAsserter.Skip)
            return this;

          // Appended directly rather than through SetOperation, so it does not count as the
          // recorded operation.
          _statement.AppendFormat(".Counter({0})", start);
          if (start < 0)
            throw new ArgumentException("Counter should be a non-negative value", "start");

          _counter = start;
          return this;
        }

        /// <summary>
        /// Replaces the last If(...) in the statement with the new one, so That("/a").If(X)
        /// followed by If(Y) reads That("/a").If(Y). The statement starts with That(, so a match is
        /// never at position 0.
        /// </summary>
        private void RemovePreviousIfAppendNewIf(string argument)
        {
          int lastPositionOfIf = _statement.ToString().LastIndexOf(".If(");
          
          if(lastPositionOfIf > 0)
            _statement.Remove(lastPositionOfIf, _statement.Length - lastPositionOfIf);
          
          _statement.AppendFormat(".If({0})", argument);
        }

        /// <summary>
        /// Evaluates the option now; the returned conditional asserter runs its checks only when
        /// the option is in the selected path and selected, and otherwise logs them as skipped.
        /// </summary>
        public override ConditionalXPathAsserter If(FieldOption option)
        {
          if (option == null)
            throw new ArgumentNullException("option");

          RemovePreviousIfAppendNewIf(option.Name);

          bool execute = option.IsInSelectedPath(_model) && option.IsSelected(_model);
          return new ConditionalXPathAsserter(execute, string.Format("option '{0}' not selected.", option.Name), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);
        }

        /// <summary>
        /// Tests an XSL parameter given as "name=value", for example "mode=full", against XslArgs
        /// in the empty namespace; the checks that follow run only when the parameter's string form
        /// equals the value.
        /// </summary>
        public ConditionalXPathAsserter If(string parameterTest)
        {
          // Without XSL arguments, the condition is false and the statement is not updated.
          if (_xmlAsserter.XslArgs == null)
            return new ConditionalXPathAsserter(false, string.Format("XSL parameterTest '{0}' not true (no XSL args supplied).", parameterTest), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);

          RemovePreviousIfAppendNewIf(parameterTest);

          // A test whose value also contains '=' splits into more than two parts and is rejected.
          string[] nameValue = parameterTest.Split(new char[] { '=' });
          if (nameValue.Length != 2)
            throw new ArgumentException("Expected to be able to split the argument into a name and a value separated by equal-sign. E.g <name>=<value>.");

          string parameterName = nameValue[0];
          object xslParameter = _xmlAsserter.XslArgs.GetParam(parameterName, string.Empty);

          if (xslParameter == null)
            return new ConditionalXPathAsserter(false, string.Format("XSL parameterTest '{0}' not true (param with given name doesn't exist in XSL args).", parameterTest), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);

          string parameterValue = nameValue[1];

          return new ConditionalXPathAsserter(Convert.ToString(xslParameter) == parameterValue, string.Format("XSL parameterTest '{0}' not true (value was '{1}').", parameterTest, xslParameter), _xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);
        }

        private static readonly ILog Log = LogManager.GetLogger(typeof(XPathAsserter).FullName);

        /// <summary>
        /// How to handle <code>IInputs</code> whose value is empty when asserting that <code>IInput</code> is equal to a node.
        /// </summary>
        public enum EmptyFieldBehaviour
        {
          /// <summary>
          /// An <code>IInput</code> that is empty will result in a empty node in the DOM.
          /// </summary>
          EmptyNode = 1,
          /// <summary>
          /// An <code>IInput</code> that is empty will result in a missing node in the DOM.
          /// </summary>
          NoNode = 2
        }
      }

      /// <summary>
      /// Wraps an XPathAsserter for the same XPath and runs each check on it only when the
      /// condition held; otherwise it appends the check to its own statement and logs it as
      /// skipped. Each method returns this, so several checks share one condition.
      /// </summary>
      public class ConditionalXPathAsserter : XPathAsserterBase<ConditionalXPathAsserter>
      {
        private readonly bool _execute;
        private readonly string _skipMessage;
        private readonly XPathAsserter _xpathAsserter;
        private static readonly ILog Log = LogManager.GetLogger(typeof(XPathAsserter).FullName);

        internal ConditionalXPathAsserter(bool execute, string skipMessage, XmlAsserter xml, ICoreModel model, string xpath, string statement, XmlNamespaceManager namespaceManager)
          : base(xml, model, xpath, statement, namespaceManager)
        {
          _execute = execute;
          _skipMessage = skipMessage;
          // The inner asserter is built directly rather than through XmlAsserter.That, so this
          // XPath can be used here even if it was asserted before; one inner asserter is shared by
          // every check on this conditional asserter.
          _xpathAsserter = new XPathAsserter(_xmlAsserter, _model, _xpath, _statement.ToString(), _namespaceManager);
        }

        /// <summary>
        /// When the condition did not hold, only the description and the reason are logged.
        /// </summary>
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
        /// The counter is set on the inner asserter, which comes back, so the asserts that follow
        /// run whether or not the condition held.
        /// </summary>
        public override XPathAsserter Counter(int start)
        {
          return _xpathAsserter.Counter(start);
        }

        /// <summary>
        /// Evaluates the new option on its own; the current condition does not carry over to it.
        /// </summary>
        public override ConditionalXPathAsserter If(FieldOption option)
        {
          return _xpathAsserter.If(option);
        }

        /// <summary>
        /// Runs unconditionally and returns the XmlAsserter, which ends the conditional chain.
        /// </summary>
        public override XmlAsserter IsEqualTo(InputField field, string oldValue, string newValue)
        {
          return _xpathAsserter.IsEqualTo(field, oldValue, newValue);
        }

        /// <summary>
        /// Starts a new XPath on the owning XmlAsserter, leaving the condition behind.
        /// </summary>
        public XPathAsserter That(string xpath)
        {
          return _xmlAsserter.That(xpath);
        }

        /// <summary>
        /// Returns an asserter for the same XPath with the condition negated, so checks after Else
        /// run exactly when the checks before it were skipped.
        /// </summary>
        public ConditionalXPathAsserter Else()
        {
          _statement.Append(".Else()");
          return new ConditionalXPathAsserter(!_execute, "Previous If() executed", _xmlAsserter, _model, _xpath,
                                              _statement.ToString(), _namespaceManager);
        }
      }
    }
    #endregion
  }
}
