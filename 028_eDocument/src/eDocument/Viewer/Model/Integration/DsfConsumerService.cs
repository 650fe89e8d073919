/*
 * Converts the viewer's DsfConsumer settings into the integration layer's DsfConsumer, copying the
 * test flag, username and password into a new object on each call.
 */
using eDocument.Integration.Dsf;
using eDocument.Viewer.Services;
using System.Web;

namespace eDocument.Viewer.Model.Integration
{
    /// <summary>
    /// DSF service interface class.
    /// </summary>
    public class DsfConsumerService : IDsfConsumerService
    {
        private readonly Services.DsfConsumer _dsfConsumer;

        public DsfConsumerService(Services.DsfConsumer dsfConsumer)
        {
            _dsfConsumer = dsfConsumer;
        }
               
        public eDocument.Integration.Dsf.DsfConsumer GetDsfConsumer()
        {
            // A service constructed with a null consumer always returns null here.
            if (_dsfConsumer == null)
                return null;
            return new eDocument.Integration.Dsf.DsfConsumer { IsTest = _dsfConsumer.IsTest, Username = _dsfConsumer.Username, Password = _dsfConsumer.Password };
        }
    }
}
