/*
 * Reports the version strings stamped on the assembly that contains this handler, reading its
 * assembly, informational and file version attributes in turn.
 */
using eDocument.Server.Model;
using System.Reflection;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetServerVersionHandler : Handler<GetServerVersionRequest, GetServerVersionResponse>
    {
        /// <summary>
        /// Each attribute is read on its own, so an absent one leaves only its response property
        /// null. No path fails, so the call always ends in success.
        /// </summary>
        public override GetServerVersionResponse Process(GetServerVersionRequest request)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyVersionAttribute versionAttribute = assembly.GetCustomAttribute<AssemblyVersionAttribute>();
            if (versionAttribute != null)
                Response.AssemblyVersion = versionAttribute.Version;

            AssemblyInformationalVersionAttribute informationalVersionAttribute = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
            if (informationalVersionAttribute != null)
                Response.InformationalVersion = informationalVersionAttribute.InformationalVersion;

            AssemblyFileVersionAttribute fileVersionAttribute = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>();
            if (fileVersionAttribute != null)
                Response.FileVersion = fileVersionAttribute.Version;

            base.Success();

            return Response;
        }
    }

    public class GetServerVersionResponse : Model.Responses.Response
    {
        public string FileVersion { get; set; }

        public string InformationalVersion { get; set; }

        public string AssemblyVersion { get; set; }
    }
}
