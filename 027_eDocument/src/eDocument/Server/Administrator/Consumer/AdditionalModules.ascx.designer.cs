namespace eDocument.Server.Administrator.Consumer
{
    public partial class AdditionalModules
    {
        protected global::System.Web.UI.WebControls.CheckBoxList cblAdditionalModules;
    }
}
