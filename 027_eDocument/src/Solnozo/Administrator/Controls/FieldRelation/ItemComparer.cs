/*
 * Sorts the session's list of integration items by one column, as an IComparer handed to the
 * list's Sort method. GetSortValue turns an item into a string for the chosen column: a fixed
 * key-field property for the named columns, otherwise the value of the dependent field whose name
 * matches. Compare then orders the two strings numerically when the session asks for a specific
 * sort sequence, as dates for the from and to columns, and as case-insensitive text otherwise.
 */
using System;
using System.Collections;
using System.Web;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace Solnozo.Administrator.Controls.FieldRelation
{
	internal sealed class ItemComparer : IComparer
	{
		private bool _ascending;
		private string _sortColumn;

		public string SortColumn
		{
			get{return _sortColumn;}
			set{_sortColumn = value;}
		}

		public bool Ascending
		{
			get{return _ascending;}
			set{_ascending = value;}
		}
		public ItemComparer()
		{
		}
		#region IComparer Members

		/// <summary>
		/// Descending order is made by swapping the arguments, not by negating the result.
		/// </summary>
		public int Compare(object a, object b)
		{
			int ret = 0;
			IntegrationItem item1 = (IntegrationItem) a;
			IntegrationItem item2 = (IntegrationItem) b;
			string v1 = GetSortValue(item1);
			string v2 = GetSortValue(item2);
			// In sequence mode Ascending is ignored and the values are compared as integers, so
			// "3" against "10" gives -7 and 3 sorts first.
			if (SessionData.UseSpecificSortSequence)
			{
				ret = Convert.ToInt32(v1) - Convert.ToInt32(v2);
			}
			else
			{
				if (Ascending)
				{

					if(SortColumn == "___from" || SortColumn == "___to")
					{
						//Has to sort the date in a proper manner
						DateTime date1;
						DateTime date2;
						// A value that does not parse leaves the date at DateTime.MinValue, so
						// such items sort before all real dates when ascending.
						DateTime.TryParse(v1, out date1);
						DateTime.TryParse(v2, out date2);
						ret = DateTime.Compare(date1,date2);
					}
					else
						ret = String.Compare(v1, v2, true);
				}
				else
				{
					if(SortColumn == "___from" || SortColumn == "___to")
					{
						//Has to sort the date in a proper manner
						DateTime date1;
						DateTime date2;
						DateTime.TryParse(v1, out date1);
						DateTime.TryParse(v2, out date2);
						ret = DateTime.Compare(date2,date1);
					}
					else
						ret = String.Compare(v2, v1, true);
				}
			}
			return ret;
		}
		#endregion

		/// <summary>
		/// Returns an empty string when no dependent field matches the column name, and the first
		/// match wins when several do.
		/// </summary>
		private string GetSortValue(IntegrationItem item)
		{
			string returnValue = String.Empty;
			if (SortColumn == "keyfieldcaption")
			{
				returnValue = item.KeyValue.FieldCaption;
			}
			else if (SortColumn == "keyfieldvalue")
			{
				returnValue = item.KeyValue.FieldValue;
			}
			else if (SortColumn == "sequence")
			{
				returnValue = item.KeyValue.Sequence.ToString();
			}
			else if (SortColumn == "___from")
			{
                returnValue = item.KeyValue.StartDate;
			}
			else if (SortColumn == "___to")
			{
                returnValue = item.KeyValue.EndDate;
			}
			else 
			{
				if (item.DependentValue != null && item.DependentValue.Length > 0)
				{
					for (int j = 0; j < item.DependentValue.Length; j++)
					{
						if (item.DependentValue[j] != null)
						{
							if (item.DependentValue[j].FieldName == SortColumn)
							{
								returnValue = item.DependentValue[j].FieldValue;
								break;
							}
						}
					}
				}
			}
			return returnValue;
		}
	}
}
