/*
 * One entry of resolver output: the process to run, its role as Base, Sub or Standalone, and for a
 * Sub, the id of the process it extends.
 */
using System;

namespace eDocument.Server.BLL.Processing
{
  /// <summary>
  /// resolved process
  /// </summary>
  public class ResolvedProcess
  {

    public ResolvedProcessType Type { get; set; }

    public Guid ProcessID { get; set; }

    public Guid? ExtendsProcessID { get; set; }

    public string EndpointName { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public ResolvedProcess(Guid processID,
                           Guid? extendsProcessID = null)
    {
      this.ProcessID = processID;
      this.ExtendsProcessID = extendsProcessID;
    }
  }
}
