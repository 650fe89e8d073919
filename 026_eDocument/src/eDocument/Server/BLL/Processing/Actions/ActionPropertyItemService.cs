/*
 * Supplies the selectable values for one configurable action property, which ActionProperty pairs
 * with the ActionPropertyAttribute declared on it. GetItems first uses an item repository type
 * named by the attribute, resolving it from a child lifetime scope. Otherwise it falls back to the
 * members of an enum-typed property, and it returns null when neither applies.
 */
using System;
using System.Collections.Generic;
using eDocument.Api.Common;
using eDocument.Core.Actions;

namespace eDocument.Server.BLL.Processing.Actions
{
	[Serializable]
	internal sealed class ActionProperty
	{
		private ActionPropertyAttribute _attribute;
		/// <summary>
		/// The actionProperty attribute declared for a specific 
		/// </summary>
		public ActionPropertyAttribute Attribute
		{
			get { return _attribute; }
			set { _attribute = value; }
		}

		private System.Reflection.PropertyInfo _property;
		public System.Reflection.PropertyInfo Property
		{
			get { return _property; }
			set { _property = value; }
		}
		#region Constructors

		public ActionProperty(ActionPropertyAttribute attribute, System.Reflection.PropertyInfo property)
		{
			_attribute = attribute;
			_property = property;
		}

		public ActionProperty()
		{
		}

		#endregion
	}


	internal class ActionPropertyItemService
	{
		/// <summary>
		/// Returns PropertyItems for this ActionProperty
		/// </summary>
		public ActionPropertyItem[] GetItems(ActionProperty actionProperty, Guid consumerId, IScopedServiceLocator serviceLocator)
		{
			if (actionProperty == null) throw new ArgumentNullException("actionProperty");

			if (actionProperty.Attribute != null && actionProperty.Attribute.ItemRepository != null)
			{
				using (var scope = serviceLocator.BeginLifetimeScope())
				{
					// The resolved type must implement IActionPropertyItemRepository; a type that
					// does not is rejected with an ArgumentException naming its full type name.
					var itemRepositoryObject = scope.Resolve(actionProperty.Attribute.ItemRepository);
					var itemRepository = itemRepositoryObject as IActionPropertyItemRepository;
					if (itemRepository == null)
					{
						throw new ArgumentException(string.Format("ItemRepository does not implement IActionPropertyItemRepository: {0}",
																																actionProperty.Attribute.ItemRepository.FullName));
					}
					// The repository is resolved in a child scope, but the resolver passed on
					// wraps the outer serviceLocator.
					return itemRepository.GetItems(consumerId, new AutofacResolver(serviceLocator));
				}
			}

			if (actionProperty.Property != null && actionProperty.Property.PropertyType.IsEnum)
			{
				var items = new List<ActionPropertyItem>();
				// Each enum member becomes one item with its numeric value as text and its name as
				// caption, e.g. enum { Pdf = 1, Xml = 2 } gives ("1", "Pdf") and ("2", "Xml"). The
				// (int) unboxing only succeeds for int-backed enums; any other underlying type
				// throws InvalidCastException.
				foreach (var v in Enum.GetValues(actionProperty.Property.PropertyType))
				{
					ActionPropertyItem item = new ActionPropertyItem();
					item.Value = ((int)v).ToString();
					item.Caption = Enum.GetName(actionProperty.Property.PropertyType, v);
					items.Add(item);
				}
				return items.ToArray();
			}

			return null;
		}
	}

}
