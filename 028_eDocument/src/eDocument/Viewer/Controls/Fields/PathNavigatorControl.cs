/*
 * Shows a core path navigator as a radio button list. When any option leads to a non-empty set of
 * sections, the list posts back on each change. The change handler saves the section's values,
 * asks for focus to return to this field, raises SelectedPathChanged and rebuilds the section's
 * controls.
 */
#region

using System;
using System.Web.UI.WebControls;
using eDocument.DOM;
using eDocument.Viewer.Events;

#endregion

namespace eDocument.Viewer.Controls.Fields
{
    internal class PathNavigatorControl : RadioButtonList
    {
        #region Events

        /// <summary>
        /// This event is raised only from the selection handler, with empty ViewerEventArgs.
        /// </summary>
        internal event EventHandler<ViewerEventArgs> SelectedPathChanged = null;

        private void OnSelectedPathChanged(ViewerEventArgs e)
        {
            if (SelectedPathChanged != null)
            {
                SelectedPathChanged(this, e);
            }
        }

        #endregion
        #region Constructors

        public PathNavigatorControl(Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }

        #endregion

        public override void Construct(eDocument.Controls.Field coreField)
        {
            // ListControl is available only after this call, because the base Construct creates
            // the inner list.
            base.Construct(coreField);
            ListControl.SelectedIndexChanged += new System.EventHandler(this.ListControl_SelectedIndexChanged);

            bool existAnyGotoPath = false;
            eDocument.Controls.PathNavigatorControl coreControl = (eDocument.Controls.PathNavigatorControl) coreField;
            // The search stops at the first option with a non-empty section list. Without one, no
            // auto postback is set, but the handler stays wired and runs on a later postback.
            foreach (eDocument.Controls.PathNavigatorOption option in coreControl.Options)
            {
                if (option.GoToPath != null && option.GoToPath.Sections != null && option.GoToPath.Sections.Count != 0)
                {
                    existAnyGotoPath = true;
                    break;
                }
            }
            if (existAnyGotoPath)
            {
                ListControl.AutoPostBack = true;
            }
        }

        #region eventhandlers

        private void ListControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Values are saved before the event, so subscribers see the new choice. The controls
            // are rebuilt last, so they reflect the chosen path.
            ViewerModel.ViewerSection.SaveValues();
            ViewerModel.ViewerSection.GiveFocusToFieldWithID = this.CoreField.InnerGuid;
            ViewerEventArgs args = new ViewerEventArgs();
            OnSelectedPathChanged(args);
            ViewerModel.ViewerSection.UpdateChildControls();
        }

        #endregion
    }
}
