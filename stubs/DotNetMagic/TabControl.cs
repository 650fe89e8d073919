// Stand-in for Crownwood DotNetMagic's tab control (commercial, not served): the members the designer
// calls, on the standard WinForms TabControl and TabPage.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>How the tabs are drawn.</summary>
    public enum VisualAppearance
    {
        Tabs,
        Buttons,
        FlatButtons
    }

    /// <summary>Colour scheme of the tab area.</summary>
    public enum OfficeStyle
    {
        Light,
        Dark
    }

    public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);

    /// <summary>A scrollable tab page with a title and a tooltip.</summary>
    public class TabPage : System.Windows.Forms.TabPage
    {
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string ToolTip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public Color SelectBackColor { get; set; }
    }

    /// <summary>
    /// A TabControl that reports the old and new page on a change of selection and when its tab area
    /// changes size.
    /// </summary>
    public class TabControl : System.Windows.Forms.TabControl
    {
        private VisualAppearance appearance = VisualAppearance.Tabs;
        private OfficeStyle officeStyle = OfficeStyle.Light;
        private TabPage shownPage;

        public TabControl()
        {
            AllowDrop = true;
        }

        public event SelectTabHandler SelectionChanged;
        public event EventHandler TabsAreaRectChanged;

        public new VisualAppearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                base.Appearance = value == VisualAppearance.Buttons ? TabAppearance.Buttons
                    : value == VisualAppearance.FlatButtons ? TabAppearance.FlatButtons : TabAppearance.Normal;
            }
        }

        public OfficeStyle OfficeStyle
        {
            get { return officeStyle; }
            set
            {
                officeStyle = value;
                BackColor = value == OfficeStyle.Dark ? SystemColors.ControlDark : SystemColors.Control;
            }
        }

        /// <summary>The page shown; setting null (no page) leaves the page shown as it is.</summary>
        public new System.Windows.Forms.TabPage SelectedTab
        {
            get { return base.SelectedTab; }
            set
            {
                if (value != null)
                    base.SelectedTab = value;
            }
        }

        public bool OfficeDockSides { get; set; }

        public bool OfficeHeaderBorder { get; set; }

        public bool TextTips
        {
            get { return ShowToolTips; }
            set { ShowToolTips = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var oldPage = shownPage;
            shownPage = SelectedTab as TabPage;
            if (SelectionChanged != null)
                SelectionChanged(this, oldPage, shownPage);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (TabsAreaRectChanged != null)
                TabsAreaRectChanged(this, EventArgs.Empty);
        }
    }
}
