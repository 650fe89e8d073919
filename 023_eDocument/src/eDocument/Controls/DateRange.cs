/*
 * Serializable date range choices from Today to All; Undefined, value zero, is the default.
 */
using System;
using System.Xml.Serialization;
using System.Web;

namespace eDocument.Controls
{
        [Serializable]
        public enum DateRange
        {
            Undefined, Today, NotToday, TodayAndPast, Past, TodayAndFuture, Future, All
        }
}
