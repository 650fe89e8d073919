/*
 * Enumerations for validation modes and consumer sharing.
 */
using eDocument.Core.Actions;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Model;
using System;

namespace eDocument.Server.Model
{
    // Undefined need to be first
    [Serializable]
    public enum ValidationModes : int
    {
        /// <summary>
        /// The default value 0 is Strict, so an unset field is not Undefined.
        /// </summary>
        Undefined = -1,
        Strict = 0,
        Elmer = 1,
        None = 2,
        Mandatory = 3
    }

    public enum ConsumerShareMode
    {
        NoShare = 0,
        ShareInstancesAndPrefillData = 1
    }
}
