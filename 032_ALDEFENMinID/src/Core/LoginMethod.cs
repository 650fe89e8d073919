/*
 * Sign-in methods; the attribute makes any use a compile error.
 */
using System;

namespace ALDEFEN.MinID.Core
{
    [Obsolete("Use securitylevels (3,4) instead", true)]
    public enum LoginMethod
    {
        UsernamePassword = 0,
        SmartcardPki = 1
    }
}
