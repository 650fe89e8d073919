/*
 * Two initialization modes, Lazy and Eager; Lazy has value zero, so an unset field holds it.
 */
using eDocument.ValnoTec;
using eDocument.Core;
using System;
using System.Web;
using System.Net.Configuration;
using Newtonsoft.Json.Linq;
using eDocument.Core.Resources;

namespace eDocument.Controls.Enhetsregisteret
{
        public enum InitializationTypes
        {
            Lazy, Eager
        }
}
