/*
 * Turns a filled-in form into a single HTML summary string. GenerateHtml stores the form, the
 * model and the display options in instance fields. GeneratePages then walks each section the
 * iterator yields and builds a Page of ContentItems from its visible input fields. Panels and data
 * grids are expanded row by row, with a FieldIdentificator naming each row. The pages are handed
 * to a SummaryPage, which is rendered through an HtmlTextWriter into a string; because every
 * helper reads the stored fields, they must be set before GeneratePages runs.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Web;
using System.Web.UI;

using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Controls;
using eDocument.DOM;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.ResponseGen.Html
{
    /// <summary>
    /// Summary description for HtmlGenerator.
    /// </summary>
    public sealed class HtmlGenerator
    {
        #region Private fields
        /// <summary>
        /// Rebuilt by each GeneratePages call; it is the only control GenerateHtml renders.
        /// </summary>
        private SummaryPage _summaryPage;
        /// <summary>
        /// Holds the Page objects for the current call; GeneratePages clears it first, so a reused
        /// instance does not carry pages over.
        /// </summary>
        private System.Collections.ArrayList _pages;

        /// <summary>
        /// Set by GenerateHtml and read by every helper for visibility checks, row lookups and
        /// value formatting.
        /// </summary>
        private ICoreModel model;
        private priroRo document;
        private string _itemNoValueText; // Used to replace items with no value.
        private string _cssUrl;
        private bool _isSubmitted;
        private Encoding _encoding;
        #endregion

        #region Constants
        /// <summary>
        /// Fallback used when the caller passes a null or empty no-value text.
        /// </summary>
        private const string DEFAULT_ITEMNOVALUETEXT = "Ikke angitt";
        #endregion

        #region Constructors
        public HtmlGenerator()
        {
            _pages = new System.Collections.ArrayList();
        }
        #endregion

        #region Public methods
        public string GenerateHtml(priroRo document, ICoreModel model, string itemNoValueText, string cssUrl, bool isSubmitted, Encoding encoding)
        {
            if (document == null)
            {
                throw new System.ArgumentNullException("document");
            }

            if (model == null)
            {
                throw new System.ArgumentNullException("model");
            }

            if (encoding == null)
            {
                throw new System.ArgumentNullException("encoding");
            }

            this.document = document;
            this.model = model;
            _itemNoValueText = itemNoValueText;
            _cssUrl = cssUrl;
            _isSubmitted = isSubmitted;
            _encoding = encoding;
            // Null and empty both fall back to the default, so later code can rely on
            // _itemNoValueText holding text.
            if (_itemNoValueText == null || (_itemNoValueText != null && _itemNoValueText.Length == 0))
            {
                _itemNoValueText = DEFAULT_ITEMNOVALUETEXT;
            }

            // Must follow the assignments above, since page building reads the model, the form and
            // the no-value text from fields.
            GeneratePages();

            // Use control rendering flow:
            System.Text.StringBuilder returnBuffer = new System.Text.StringBuilder();
            StringWriter stringWriter = new StringWriter(returnBuffer);
            HtmlTextWriter htmlTextWriter = new HtmlTextWriter(stringWriter);
            // Rendering writes into returnBuffer through the StringWriter; the flushes below push
            // out any text still held by the writers before the buffer is read.
            _summaryPage.RenderControl(htmlTextWriter);

            htmlTextWriter.Flush();
            stringWriter.Flush();

            string result = stringWriter.ToString();
            return result;
        }
        #endregion

        #region Private methods

        private void GeneratePages()
        {
            _pages.Clear();
            eDocumentIterator iterator = new eDocumentIterator(document);
            // MoveNext receives the model, so which sections are visited depends on the answers
            // stored there.
            while (iterator.MoveNext(model))
            {
                eDocument.DOM.Section section = iterator.CurrentSection;
                Page page = CreatePage(section);
                // Sections with no items are dropped. Panel and grid headers count as items, so a
                // section holding only an empty panel still yields a page.
                if (page.ContentItems.Count != 0)
                    _pages.Add(page);
            }

            _summaryPage = new SummaryPage(_encoding);
            // The reference number is appended only for a submitted form: a caption "Application"
            // becomes "Application, referansenummer: " followed by the model's ReferenceNumber.
            _summaryPage.Title = document.Caption + (_isSubmitted ? ", referansenummer: " + model.ReferenceNumber : string.Empty);
            _summaryPage.CssUrl = _cssUrl;
            _summaryPage.Pages = (Page[])_pages.ToArray(typeof(Page));
        }

        private Page CreatePage(eDocument.DOM.Section section)
        {
            Page page = new Page();
            page.PageCaption = section.Caption;

            foreach (eDocument.Controls.Field field in section.Fields)
            {
                if (field is IInput)
                {
                    // Top-level fields are checked with no container, and fields flagged
                    // HideOnSummaryPage are skipped before visibility is evaluated.
                    bool visible = !((IInput)field).HideOnSummaryPage && field.EvaluateVisible(model, null, true, true);
                    if (visible)
                    {
                        CreateContentItem(field as IInput, page, null /*No container.*/);
                    }
                }
            }
            return page;
        }

        /// <summary>
        /// Dispatches on field type. Grids and panels expand into a header item plus items for each
        /// row, while any other input becomes one caption/value item. containerIdentificator is
        /// null for top-level fields and names the row for fields inside a panel or grid.
        /// </summary>
        private void CreateContentItem(IInput field, Page page, IFieldIdentificator containerIdentificator)
        {
            if (field is DataGrid)
            {
                DataGrid dataGrid = field as DataGrid;
                CreateDataGridContentItems(dataGrid, page, containerIdentificator);
            }
            else if (field is Panel)
            {
                Panel panel = field as Panel;
                CreatePanelContentItems(panel, page, containerIdentificator);
            }
            else
            {
                ContentItem item = new ContentItem(_itemNoValueText);
                item.FieldCaption = field.SummaryPageCaption;
                item.Message = field.GetPresentationStringValue(model, containerIdentificator);
                AddItemToPage(item, page);
            }
        }

        private void CreatePanelContentItems(Panel panel, Page page, IFieldIdentificator container)
        {
            // The header item is added directly rather than through AddItemToPage; its caption
            // stays unset when the panel hides its built-in caption.
            ContentItem panelItem = new ContentItem(_itemNoValueText);
            if (panel.ShowBuiltInCaption)
                panelItem.FieldCaption = panel.Caption;
            page.ContentItems.Add(panelItem);

            PanelRowInstance[] panelRowInstances = panel.GetPanelRowInstances(model, container, true);
            // count numbers only the rows that are kept: with rows empty, filled, filled, the two
            // kept rows get captions 1 and 2.
            int count = 1;
            foreach (PanelRowInstance rowInstance in panelRowInstances)
            {
                if (!rowInstance.IsEmpty(model))
                {
                    CreatePanelRowInstanceContentItems(rowInstance, page, count, panel);
                    count++;
                }
            }
        }

        private void CreatePanelRowInstanceContentItems(PanelRowInstance panelRowInstance, Page page, int rowIndex, Panel panel)
        {
            ContentItem item = new ContentItem(_itemNoValueText);
            if (panel.ShowRowNumber)
                item.FieldCaption = rowIndex.ToString();
            page.ContentItems.Add(item);

            // Every input in the panel is evaluated against this row's identifier, so visibility
            // and values are per row; a nested panel or grid recurses through CreateContentItem.
            foreach (Field field in panel.GetFields())
            {
                if (field is IInput)
                {
                    IInput input = field as IInput;
                    bool visible = field.EvaluateVisible(model, new FieldIdentificator(panelRowInstance.RowInstanceID), true, true);

                    if (visible)
                        CreateContentItem(input, page, new FieldIdentificator(panelRowInstance.RowInstanceID));
                }
            }
        }

        private void CreateDataGridContentItems(DataGrid dataGrid, Page page, IFieldIdentificator container)
        {
            // Added before any rows, so the grid caption precedes its row items even when every
            // row turns out empty.
            ContentItem gridItem = new ContentItem(_itemNoValueText);
            gridItem.FieldCaption = dataGrid.Caption;
            page.ContentItems.Add(gridItem);

            RowInstance[] rowInstances = dataGrid.GetRowInstances(model, container, true);
            int count = 1;
            foreach (RowInstance rowInstance in rowInstances)
            {
                if (!rowInstance.IsEmpty(model))
                {
                    CreateDataGridRowInstanceContentItems(rowInstance, page, count, dataGrid);
                    count++;
                }
            }
        }

        private void CreateDataGridRowInstanceContentItems(RowInstance rowInstance, Page page, int rowIndex, DataGrid dataGrid)
        {
            ContentItem item = new ContentItem(_itemNoValueText);
            // The row caption is used only when it has non-blank text; with RowCaption "Child" and
            // rowIndex 2 the caption becomes "Child 2".
            if (dataGrid.RowCaption != null && dataGrid.RowCaption.Trim().Length != 0)
            {
                item.FieldCaption = dataGrid.RowCaption + " " + rowIndex.ToString();
            }
            page.ContentItems.Add(item);

            for (int i = 0; i < dataGrid.RowTemplate.ColumnCount; i++)
            {
                RowColumn column = dataGrid.RowTemplate[i];
                if (column.Field is IInput)
                {
                    IInput input = column.Field as IInput;
                    // Grid rows are identified by the string form of RowInstanceID, whereas panel
                    // rows pass RowInstanceID as it is.
                    bool visible = column.Field.EvaluateVisible(model, new FieldIdentificator(rowInstance.RowInstanceID.ToString()), true, true);

                    if (visible)
                    {
                        CreateContentItem(input, page, new FieldIdentificator(rowInstance.RowInstanceID.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Method for adding a contentitem. 
        /// If item.message has no text if replaces it with value of the _itemNoValueText field.
        /// </summary>
        /// <param name="item"></param>
        private void AddItemToPage(ContentItem item, Page page)
        {
            // Only leaf items pass through here; a null or empty presentation value is shown as
            // the no-value text.
            if (item.Message == null || (item.Message != null && item.Message.Length == 0))
            {
                item.Message = _itemNoValueText;
            }
            page.ContentItems.Add(item);
        }
        #endregion
    }
}
