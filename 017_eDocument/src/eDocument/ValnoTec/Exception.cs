/*
 * Exception carrying OrgNr, HovedStatus, UnderStatusKode and UnderStatusMelding as plain strings,
 * which are filled in through setters after construction.
 */
using System;

namespace eDocument.ValnoTec
{
  /// <summary>
  /// Summary description for Exception.
  /// </summary>
  public class Exception:BaseException
  {
    private string orgNr;
    private string hovedStatus;
    private string underStatusKode;
    private string underStatusMelding;

    public string OrgNr
    {
      get { return orgNr; }
      set { orgNr = value; }
    }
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
    /// The constructors are internal, so only code in this assembly can raise this exception; code
    /// elsewhere can only catch it and read its fields.
    /// </summary>
    internal Exception(string message):base(message)
    {
    }
    internal Exception():base()
    {
    }
  }
}
