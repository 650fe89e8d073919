using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.InstanceWithNoProcess {
    
    
    public partial class ExecuteRegisteredProcess {
    }
}
