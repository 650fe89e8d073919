/*
 * Serializable enum naming the kinds of web method: Undefined is -1 and the others run from 0 to
 * 4.
 */
using System;

namespace eDocument.ValnoTec.WebMethods
{
    [Serializable]
    public enum WebMethodTypes
    {
        Undefined = -1,
        HentBasisDataWebMethod = 0,
        HentKontaktDataWebMethod = 1,
        HentRoller = 2,
        HentOpplysningerTilknyttedeRegister = 3,
        HentBedrifterVirksomheter = 4
    }
}
