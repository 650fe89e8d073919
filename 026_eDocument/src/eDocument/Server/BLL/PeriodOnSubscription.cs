/*
 * Business-layer wrapper over the DAL PeriodOnSubscription accessor: loading and saving pass
 * straight through, and GetCurrentPeriodBySubscriptionIdAndDate picks the period that contains a
 * given date. Each method creates its own accessor.
 */
namespace eDocument.Server.BLL {
    using eDocument.Server.DAL;
    using eDocument.Server.Model;
    using System;


    internal class PeriodOnSubscription {
        public eDocumentDataSet GetBySubscriptionID (Guid subscriptionID) {
            DAL.PeriodOnSubscription periodOnSubscriptionAcccessor = new DAL.PeriodOnSubscription();
            return periodOnSubscriptionAcccessor.GetBySubscriptionId(subscriptionID);
        }

        public void Update (Model.eDocumentDataSet ds) {
            DAL.PeriodOnSubscription periodOnSubscriptionAcccessor = new DAL.PeriodOnSubscription();
            periodOnSubscriptionAcccessor.Update(ds);
        }

        /// <summary>
        /// Returns the first loaded period whose StartDate to StopDate range holds nowDate, with
        /// both ends inclusive, in the order the rows come back. With overlapping periods the
        /// earlier row wins. Returns null when no period matches or there are none.
        /// </summary>
        public eDocumentDataSet.PeriodOnSubscriptionRow GetCurrentPeriodBySubscriptionIdAndDate (Guid subscriptionId, DateTime nowDate) {
            DAL.PeriodOnSubscription periodOnSubscriptionAcccessor = new DAL.PeriodOnSubscription();
            eDocumentDataSet ds = periodOnSubscriptionAcccessor.GetBySubscriptionId(subscriptionId);
            if (ds.PeriodOnSubscription != null && ds.PeriodOnSubscription.Count > 0) {
                foreach (eDocumentDataSet.PeriodOnSubscriptionRow row in ds.PeriodOnSubscription) {
                    if (nowDate >= row.StartDate && nowDate <= row.StopDate)
                        return row;
                }
            }
            return null;
        }
    }
}
