/*
 * Checks a nine-digit number against a weighted modulus-11 check digit. The first eight digits are
 * weighted and summed, and the sum is reduced mod 11. The digit derived from that must equal the
 * ninth digit. The class exposes only static members.
 */
using System;
using System.Globalization;

namespace eDocument.ValnoTec
{
  /// <summary>
  /// Summary description for OrgNoChecker.
  /// </summary>
  public sealed class OrgNoChecker
  {
    private OrgNoChecker()
    {
    }

    /// <summary>
    /// A null argument throws; a wrong length or any non-digit returns false. Example: 123456785
    /// weights to 138, which leaves remainder 6 and check digit 5, so the number is valid.
    /// </summary>
    public static bool IsValid(string orgNo)
    {
      if(orgNo==null)
      {
        throw new ArgumentNullException("orgNo", "Argument orgNo cannot be null");
      }
      if(orgNo.Length!=9)
      {
        return false;
      }
      if(!IsNumeric(orgNo))
      {
        return false;
      }
      int sum = 0;
      string candidate = "";
      sum+= int.Parse(orgNo.Substring(0,1))*3;
      sum+= int.Parse(orgNo.Substring(1,1))*2;
      sum+= int.Parse(orgNo.Substring(2,1))*7;
      sum+= int.Parse(orgNo.Substring(3,1))*6;
      sum+= int.Parse(orgNo.Substring(4,1))*5;
      sum+= int.Parse(orgNo.Substring(5,1))*4;
      sum+= int.Parse(orgNo.Substring(6,1))*3;
      sum+= int.Parse(orgNo.Substring(7,1))*2;
      int quotient = sum/11;
      int remainder = sum-quotient*11;
      int checkDigit = 0;
      if(remainder==0)
      {
        checkDigit = remainder;
      }
      else
      {
        // A remainder of 1 gives check digit 10, which makes the candidate ten characters long, so
        // such numbers never validate.
        checkDigit = 11-remainder;
      }
      if(remainder>10||remainder<0)
      {
        return false;
      }
      candidate = orgNo.Substring(0,8)+checkDigit.ToString();
      if(!candidate.Equals(orgNo))
      {
        return false;
      }
      return true;
    }

    private static bool IsNumeric(object value)
    {
      double num1;
      // NumberStyles.None rejects signs, spaces and decimal points, so only plain digit strings
      // pass.
      return double.TryParse(value.ToString(), NumberStyles.None, null, out num1);
    }

  }//End of class OrgNoChecker
}//End of namespace eDocument.ValnoTec
