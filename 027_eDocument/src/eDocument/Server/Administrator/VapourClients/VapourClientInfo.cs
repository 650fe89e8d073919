/*
 * Classifies a client by whether it is running and how many subscriptions it has, then turns that
 * one classification into a status message, a severity number and a display color. GetCode makes
 * the decision from IsRunning and SubscriptionCount. Status, GetSeverity and GetColor each call
 * GetCode afresh, so they agree even after either property changes. CanDelete depends only on the
 * count.
 */
using System;
using System.Text;
using System.Drawing;

namespace eDocument.Server.Administrator.VapourClients
{
	public class VapourClientInfo
	{
		public enum Codes
		{
			ShouldBeRunningAndIsRunning,
			ShouldBeRunningButIsNotRunning,
			DoesNotNeedToRunButIsRunning,
			DoesNotNeedToRunAndIsNotRunning,
		}

		private String _connectedClientInfo;

		public Guid Id { get; set; }
		public String Name { get; set; }

		public DateTime? ConnectionStartedOn { get; set; }
		public DateTime? ConnectionEndedOn { get; set; }

		public String ConnectedClientInfo { get { return _connectedClientInfo; } set { _connectedClientInfo = value; } }

		public Boolean IsRunning { get; set; }

		public String Status
		{
			get
			{
				var builder = new StringBuilder();

				// Each code gets its own message; the stopped-while-subscribed case adds a second
				// sentence with the stop time, or a never-ran note when ConnectionEndedOn is null.
				Codes? code = GetCode();
				if (code == Codes.ShouldBeRunningAndIsRunning)
				{
					builder.Append(String.Format("Alt OK. Mottak er i bruk av {0} skjema og har kjørt siden {1}.", SubscriptionCount, ConnectionStartedOn));
				}
				else if (code == Codes.DoesNotNeedToRunButIsRunning)
				{
					builder.Append(String.Format("Mottak kjører, men er ikke i bruk av noen skjema. Vurder å stoppe mottaket eller velg noen skjema å sende til mottaket. Har kjørt siden {0}.", ConnectionStartedOn));
				}
				else if (code == Codes.ShouldBeRunningButIsNotRunning)
				{
					builder.Append(String.Format("IKKE OK. Mottaket er i bruk av {0} skjema og burde kjøre, men er stoppet. ", SubscriptionCount));
					if (ConnectionEndedOn.HasValue)
					{
						builder.Append(String.Format("Mottaket ble stoppet {0}", ConnectionEndedOn.ToString()));
					}
					else
					{
						builder.Append("Mottaket har aldri kjørt.");
					}
				}
				else if (code == Codes.DoesNotNeedToRunAndIsNotRunning)
				{
					builder.Append("Alt OK. Mottaket kjører ikke, men er heller ikke bruk av noen skjema.");
				}

				return builder.ToString();
			}
		}

		public Boolean CanDelete
		{
			get
			{
				// Deletion is offered only when no subscriptions remain.
				return SubscriptionCount.Equals(0);
			}
		}

		public Int32 SubscriptionCount { get; set; }

		/// <summary>
		/// Higher means more urgent. Subscribed but stopped gives 10, running idle gives 5, running
		/// and used gives 2, and anything else gives 0. For example, IsRunning false with 3
		/// subscriptions gives 10.
		/// </summary>
		public Int32 GetSeverity()
		{
			Codes? code = GetCode();
			if (code == Codes.ShouldBeRunningButIsNotRunning)
			{
				return 10;
			}
			else if (code == Codes.ShouldBeRunningAndIsRunning)
			{
				return 2;
			}
			else if (code == Codes.DoesNotNeedToRunButIsRunning)
			{
				return 5;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Every path returns a value despite the nullable type. A negative SubscriptionCount fails
		/// the first three tests and returns DoesNotNeedToRunAndIsNotRunning, even while running.
		/// </summary>
		public Codes? GetCode()
		{
			if (!IsRunning && SubscriptionCount >= 1)
			{
				return Codes.ShouldBeRunningButIsNotRunning;
			}
			else if (IsRunning && SubscriptionCount >= 1)
			{
				return Codes.ShouldBeRunningAndIsRunning;
			}
			else if (IsRunning && SubscriptionCount == 0)
			{
				return Codes.DoesNotNeedToRunButIsRunning;
			}
			return Codes.DoesNotNeedToRunAndIsNotRunning;
		}

		/// <summary>
		/// Colors follow the same cases as GetSeverity, from coral for the most urgent down to
		/// gray.
		/// </summary>
		public Color GetColor()
		{
			Codes? code = GetCode();
			if (code == Codes.ShouldBeRunningButIsNotRunning)
			{
				return Color.LightCoral;
			}
			else if (code == Codes.ShouldBeRunningAndIsRunning)
			{
				return Color.LightGreen;
			}
			else if (code == Codes.DoesNotNeedToRunButIsRunning)
			{
				return Color.Yellow;
			}
			else
			{
				return Color.LightGray;
			}
		}
	}
}
