/*
 * Maps an instance's membership in a bundle, with a log text and a delivery id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
	public class InstanceOnBundle
	{
		/// <summary>
		/// The composite key runs InstanceId then BundleId, so an instance is listed at most once
		/// per bundle.
		/// </summary>
		[Key]
		[Column(Order = 1)]
		public Guid InstanceId { get; set; }

        //was soruceIBInstanceId
		[Key]
		[Column(Order = 2)]
		public Guid BundleId { get; set; }

		public string Log { get; set; }
		
		/// <summary>
		/// Id of an InstanceOnFormBox folder.
		/// </summary>
		public Guid DeliveryId { get; set; }
	   
	}
}
