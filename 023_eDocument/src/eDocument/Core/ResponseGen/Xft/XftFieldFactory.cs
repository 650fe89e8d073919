/*
 * Single shared instance that turns a field element into the XftField subclass matching the type
 * from XftField.GetXftDataType. Check maps to XftCheck and radio to XftRadio, and date, drop-down,
 * number, string, image and exObject fields each map to their own class.
 */
using System;
using System.Xml;

namespace eDocument.Core.ResponseGen.Xft
{
    class XftFieldFactory
    {
        /// <summary>
        /// Created once when the class is initialised and shared by every caller.
        /// </summary>
        static readonly XftFieldFactory instance = new XftFieldFactory();

        public static XftFieldFactory Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Private, so the static instance is the only one.
        /// </summary>
        XftFieldFactory() { }

        public XftField CreateXftField(XmlElement xftNode)
        {
            var retType = XftField.GetXftDataType(xftNode);
            XftField retVal;

            if (retType == XftDataType.Check)
            {
                retVal = new XftCheck(xftNode);
            }
            else if (retType == XftDataType.Date)
            {
               retVal = new XftDate(xftNode);
            }
            else if (retType == XftDataType.Ddl)
            {
                retVal = new XftDdl(xftNode);
            }
            else if (retType == XftDataType.Number)
            {
                retVal = new XftNumber(xftNode);
            }
            else if (retType == XftDataType.Radio)
            {
               retVal = new XftRadio(xftNode);
            }
            else if (retType == XftDataType.String)
            {
                retVal = new XftString(xftNode);
            }
            else if (retType == XftDataType.Image)
            {
               retVal = new XftImage(xftNode);
            }
            else if (retType == XftDataType.ExObject)
            {
               retVal = new XftExObject(xftNode);
            }
            else
            {
               // Button and Undefined fields reach here, so callers get an ArgumentException
               // naming the type instead of a field object.
               throw new ArgumentException(string.Format("Unsupported type: {0}", retType));
            }

            return retVal;
        }


    }
}
