/*
 * Text box that accepts only dotted IPv4 addresses, supplying its pattern to StrictTextBox and
 * reporting the validation type "ip".
 */
using eDocument.Core;
using System;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    [Serializable]
    public class IpAddressBox : StrictTextBox
    {
        /// <summary>
        /// Each of the four octets must be 0 to 255 with no leading zeros, so 256 or 01 fails.
        /// </summary>
        private const string regex = @"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])$";

        public override string JsonValidationType => "ip";


        public IpAddressBox() : base()
        {
            // 15 characters is four three-digit octets plus three dots.
            MaxLength = 15;
        }

        public override Field Clone()
        {
            var clone = new IpAddressBox();
            CopyTo(clone);
            return clone;
        }

        protected override string GetValidationExpression()
        {
            return regex;
        }
    }
}
