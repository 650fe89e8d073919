/*
 * Returns instances as a list of CSV strings; the list is null until set, as no constructor
 * creates it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetCsvInstances")]
    public class GetCsvInstancesResponse : Response
    {
        [DataMember]
        public List<string> CsvInstances { get; set; }
    }
}
