/*
 * Holds HovedStatus, UnderStatusKode and UnderStatusMelding as settable strings; because the
 * constructor is internal, only this assembly can create instances.
 */
using log4net;

namespace eDocument.ValnoTec.Schemes
{
  /// <summary>
  /// Summary description for ErrorMessage.
  /// </summary>
  public class ErrorMessage
  {
    private string hovedStatus;
    private string underStatusKode;
    private string underStatusMelding;

    public string HovedStatus
    {
      get { return hovedStatus; }
      set { hovedStatus = value; }
    }
    public string UnderStatusKode
    {
      get { return underStatusKode; }
      set { underStatusKode = value; }
    }
    public string UnderStatusMelding
    {
      get { return underStatusMelding; }
      set { underStatusMelding = value; }
    }

    /// <summary>
    /// All three fields stay null until code in this assembly sets them.
    /// </summary>
    internal ErrorMessage()
    { }
  }
}
