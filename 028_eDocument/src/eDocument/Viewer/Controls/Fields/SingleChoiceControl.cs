/*
 * Abstract base over ChoiceControl that adds only IsEmpty, which asks the core choice control
 * whether the model holds no value for this field's container; its constructor just passes the
 * viewer model on.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Common.Logging;

using eDocument.Controls;

namespace eDocument.Viewer.Controls.Fields
{
    internal abstract class SingleChoiceControl : ChoiceControl
    {
        private static ILog log = LogManager.GetLogger(typeof(SingleChoiceControl).FullName);

        internal Boolean IsEmpty
        {
            get { return CoreChoiceControl.IsEmpty(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator); }
        }

        public SingleChoiceControl(eDocument.Viewer.Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }
    }
}
