using System;


using eDocument.Core;
using eDocument.Core.Model;

namespace eDocument.Controls
{
	/// <summary>
	/// Marks a field class as abstract or not. Only one per class, and subclasses do not inherit
	/// it, so each class must declare its own.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=false)]
	public class AbstractField: Attribute
	{
		private bool isAbstract;
		public bool IsAbstract { get { return isAbstract; } }

		public AbstractField(bool isAbstract)
		{
			this.isAbstract = isAbstract;
		}
	}

	/// <summary>
	/// Datastrukturen brukes til avkryssbokser
	/// </summary>
	[Serializable]
	public class FieldOptionDualCaption: FieldOption
	{
		private string notSelectedCaption;
		private bool isEnabled;

		/// <summary>
		/// evt. ikke valgt caption på en avkryssjfild
		/// </summary>
		public string NotSelectedCaption
		{
			get { return notSelectedCaption; }
			set { notSelectedCaption = value; }
		}
		/// <summary>
		/// evt. status på et felt når kravet ogsåä ikke er valg
		/// </summary>
		public bool IsEnabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}

		/// <summary>
		/// New options start with an empty not-selected caption and enabled, so a checkbox with no
		/// second caption still shows and can be used.
		/// </summary>
		public FieldOptionDualCaption() : base()
		{
			this.NotSelectedCaption = "";
			this.IsEnabled = true;
		}
	}
}
