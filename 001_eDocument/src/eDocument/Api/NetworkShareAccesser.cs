/*
 * Opens an authenticated connection to \\computer for disk resources through the Windows
 * networking API and cancels it on Dispose, so callers wrap their share access in a using block.
 * Instances come only from the static Access method, and only after the connection succeeded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace eDocument.Api
{
    /// <summary>
    /// A connection to a remote computer's shares (\\computer) under the given account, for a base folder on a UNC
    /// path; disposing it cancels the connection. Windows networking (mpr.dll) does the work.
    /// </summary>
    public sealed class NetworkShareAccesser : IDisposable
    {
        private readonly string _remoteName;

        private NetworkShareAccesser(string remoteName)
        {
            _remoteName = remoteName;
        }

        public static NetworkShareAccesser Access(string remoteComputerName, string domain, string userName, string password)
        {
            string remoteName = @"\\" + remoteComputerName;
            var resource = new NetResource { Type = ResourceTypeDisk, RemoteName = remoteName };
            string user = string.IsNullOrEmpty(domain) ? userName : domain + @"\" + userName;

            // No local name and flags 0, so no drive letter is mapped; any nonzero result becomes
            // a Win32Exception carrying that code.
            int result = WNetAddConnection2(resource, password, user, 0);
            if (result != 0)
                throw new Win32Exception(result, $"Could not connect to {remoteName} as {user}.");

            return new NetworkShareAccesser(remoteName);
        }

        public void Dispose()
        {
            // force is true, so the connection is cancelled even while files on it are open.
            WNetCancelConnection2(_remoteName, 0, true);
        }

        private const int ResourceTypeDisk = 1;

        /// <summary>
        /// Field order must match the native NETRESOURCE layout, because the class is marshalled
        /// sequentially.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NetResource
        {
            public int Scope;
            public int Type;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string userName, int flags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);
    }
}
