/*
 * Private person lookup result, carrying PrivatePersons alongside Result's status fields.
 */
using System.Collections.Generic;

namespace eDocument.Public360
{
    public class GetPrivatePersonsResponse : Result
    {
        public List<PrivatePerson> PrivatePersons { get; set; }
    }
}
