using System;
using System.Linq;
using eDocument.DOM;
using eDocument.Controls;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// <para>This is the context where you construct a form and its pages.</para>
    /// <para>Start with <see cref="Form"/>, call <see cref="Page()"/> or any of its overloads
    /// then go on into the <see cref="FormContext"/> and its subcontexts where
    /// you have all elements in eDocument: DataGridControl, CheckBox,
    /// TextArea, NumberField, more. You have the <see cref="PagesContext"/> where you can add
    /// pages and their fields, radio buttons, feltLine fields, and more.
    /// <em>beta</em></para>
    /// <remarks>
    /// If you're familiar with eDocument and have seen the fluent interface before, you might be missing the Page
    /// method with a tag parameter. The FluentInterface had two extra parameters in the Page creation method - pageWidth, and
    /// a tag, which in some cases were stored when serializing. We have implemented a better way to store and access this
    /// information, and we've dropped support for FluentInterface being able to store this information.
    /// </remarks>
    /// </summary>
    public class FormContext : IFormContext
    {
        /// <summary>
        /// Shared by every context created from this one. The contexts hold no state of their own,
        /// so the current page, panel, field, grid and path all live on the builder.
        /// </summary>
        protected readonly FormBuilder Builder;
        private static readonly Common.Logging.ILog Log = Common.Logging.LogManager.GetLogger(typeof(FormContext).FullName);

        internal FormContext(FormBuilder builder)
        {
            Builder = builder;
        }

        /// <summary>
        /// Picks the section. A given section is used as is, and a new one is made when not
        /// mounted. Otherwise the mounted section with this name is used; if it is missing,
        /// ReadWrite mode creates it and Read mode rejects it. Any other mode leaves it null, which
        /// fails below.
        /// </summary>
        private IPageContext PageHelper(string name, string caption, DOM.Section pageToAdd)
        {
            Section newPage;

            if (pageToAdd != null)
            {
                newPage = pageToAdd;
            }
            else if (!Builder.IsMounted)
            {
                newPage = new Section();
            }
            else
            {
                newPage = Builder.Document.GetFirstSectionWithName(name);
                if (newPage == null)
                {
                    if (Builder.Mode == FormBuilder.MountMode.ReadWrite)
                        newPage = new Section { Name = name ?? caption, Caption = caption ?? name };
                    else if (Builder.Mode == FormBuilder.MountMode.Read)
                        throw new ArgumentException("MountMode is read and the page name specified does not exist in the mounted form: " + name);
                }
            }

            Builder.CurrentPage = newPage;

            if (newPage == null)
                throw new ArgumentException("Unable to add page.");

            // Runs for every source, including a section found in the mounted form. The section is
            // always attached to the current path, or to the open page group instead when there is
            // one.
            newPage.Parent = Builder.CurrentPath;

            if (Builder.CurrentSectionGroup != null)
                Builder.CurrentSectionGroup.AddSection(newPage);
            else
                Builder.CurrentPath.AddSection(newPage);

            // A blank name falls back to the given section's name. With no section it becomes
            // null, so the caption is used as the name below.
            if (string.IsNullOrWhiteSpace(name)) name = pageToAdd?.Name;

            if (pageToAdd == null && !Builder.IsMounted)
            {
                Builder.CurrentPage.Name = name ?? caption;
                Builder.CurrentPage.Caption = caption ?? name;
            }

            if (!Builder.IsMounted)
            {
                // Count is taken before the add below, so it gives the new page's 1-based
                // position. Page() on a form with two pages gets Name "page" and Caption "Page 3".
                if (string.IsNullOrEmpty(newPage.Caption)) newPage.Caption = $"Page {Builder.Pages.Count + 1}";
                if (string.IsNullOrEmpty(newPage.Name)) newPage.Name = $"Page{Builder.Pages.Count + 1}";
                // Tab order restarts at 1 on each built page. In a mounted form it keeps counting
                // across pages.
                Builder.TabIndex = 1;
            }

            Builder.Pages.Add(newPage);

            // A new page closes every open panel, so later fields go onto the page itself.
            if (Builder.CurrentPanel != null)
            {
                Builder.CurrentPanel = null;
                Builder.PanelStack.Clear();
            }


            Log.DebugFormat("Created page '{0}' in path '{1}'.", name, Builder.CurrentPath.Name);
            return new PageContext(Builder);
        }

        /// <summary>
        /// Adds a new page
        /// </summary>
        /// <param name="name">The name of the page</param>
        /// <param name="caption">The text to display in the tab for this page</param>
        /// <returns>IPageContext</returns>
        public IPageContext Page(string name, string caption)
        {
            if (name == null) throw new ArgumentNullException("name");
            if (caption == null) throw new ArgumentNullException("caption");

            return PageHelper(name, caption, null);
        }

        /// <summary>
        /// Adds a new page
        /// </summary>
        /// <param name="name">The name and caption of the page</param>
        /// <returns>IPageContext</returns>
        public IPageContext Page(string name)
        {
            if (name == null) throw new ArgumentNullException("name");

            return PageHelper(name, name, null);
        }

        /// <summary>
        /// Adds a new page
        /// </summary>
        public IPageContext Page()
        {
            // The fixed name "page" is what a mounted form is searched for.
            return PageHelper("page", string.Empty, null);
        }

        /// <summary>
        /// Adds a new page from an existing Section.
        /// </summary>
        /// <param name="page">The section to add as a page</param>
        public IPageContext Page(DOM.Section page)
        {
            if (page == null) throw new ArgumentNullException("page");

            return PageHelper(string.Empty, string.Empty, page);
        }

        /// <summary>
        /// Adds a new page
        /// </summary>
        /// <param name="page">A pointer to the newly created page</param>
        /// <returns>IPageContext</returns>
        public IPageContext Page(out DOM.Section page)
        {
            var pageContext = PageHelper("page", string.Empty, null);
            page = Builder.CurrentPage;
            return pageContext;
        }

        /// <summary>
        /// Adds a new page
        /// </summary>
        /// <param name="page">A pointer to the newly created page</param>
        /// <param name="name">The name of the page to add</param>
        /// <returns>IPageContext</returns>
        public IPageContext Page(string name, out DOM.Section page)
        {
            var pageContext = PageHelper(name, string.Empty, null);
            page = Builder.CurrentPage;
            return pageContext;
        }

        /// <summary>
        /// Adds a <see cref="priroRo"/> properties to the document.
        /// </summary>
        /// <param name="properties">The action to perform, like setting Signer</param>
        /// <returns>IFormContext, like <see cref="Fluent.FormContext"/>.</returns>
        public IFormContext Properties(Action<priroRo> properties)
        {
            if (properties == null) throw new ArgumentNullException(nameof(properties));

            properties(Builder.Document);

            return this;
        }

        /// <summary>
        /// Adds a <see cref="DOM.priroRo"/> properties to the document.
        /// </summary>
        /// <param name="properties">The action to perform, like <code>x => x.Signer = "MySigner"</code></param>
        /// <param name="propertyLayer">The layer to add the properties in. Defaults to null, which causes the properties to be at the base layer.</param>
        /// <returns>IFormContext like <see cref="Fluent.FormContext"/>.</returns>
        public IFormContext Properties(string propertyLayer, Action<priroRo> properties)
        {
            if (properties == null) throw new ArgumentNullException(nameof(properties));

            // The layer is in effect only while the action runs. Afterwards it is null, the base
            // layer, not whatever layer was set before.
            Builder.PropertyLayerManager.CurrentLayer = propertyLayer;
            properties(Builder.Document);
            Builder.PropertyLayerManager.CurrentLayer = null;

            return this;
        }

        /// <summary>
        /// Adds a section group where all calls for adding pages will
        /// go into. Note that this behavior is per page, so the group
        /// has to be ended by calling <see cref="PageContext.EndPageGroup"/>
        /// </summary>
        /// <param name="sectionGroup">The section group used to add pages.</param>
        /// <returns>IPageContext like <see cref="Fluent.PageContext"/>.</returns>
        public IPageContext PageGroup(out DOM.SectionGroup sectionGroup)
        {
            Builder.PageGroup(out sectionGroup);
            return new PageContext(Builder);
        }
    }
}
