using System;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Threading;


namespace Globalization
{
	/// <summary>
	/// This attribute is used to specify a localization resource table,
	/// resource name and resource description for the target property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false, Inherited=true)]
    public class GlobalizedPropertyAttribute : System.Attribute
	{
		string resourceName = "";
		string resourceDescription = "";
		string resourceTable = "";

		public GlobalizedPropertyAttribute(string name)
		{
			resourceName = name;
		}

		public string Name
		{
			get
			{
				return resourceName;
			}
			set
			{
				resourceName = value;
			}
		}

		public string Description
		{
			get
			{
				return resourceDescription;
			}
			set
			{
				resourceDescription = value;
			}
		}

		public string Table
		{
			get
			{
				return resourceTable;
			}
			set
			{
				resourceTable = value;
			}
		}
	}

	/// <summary>
	/// The GlobalizedPropertyDescriptor is used to wrap up the base PropertyDescriptor
	/// and performs lookups to extract the localized values of the DisplayName and 
	/// Description property descriptors. 
	/// </summary>
	public class GlobalizedPropertyDescriptor : PropertyDescriptor
	{
		private PropertyDescriptor basePropertyDescriptor;
		private string localizedName = "";
		private string localizedDescription = "";
		private string lastCulture = null;

		/// <summary>
		/// Passing the base descriptor to the base constructor copies its name and attributes, so
		/// the grid still sees them on the wrapper.
		/// </summary>
		public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base((MemberDescriptor) basePropertyDescriptor)
		{
			 this.basePropertyDescriptor = basePropertyDescriptor;
		}

		public override bool CanResetValue(object component)
		{
			return basePropertyDescriptor.CanResetValue(component);
		}

		public override Type ComponentType
		{
			get
			{
				return basePropertyDescriptor.ComponentType;
			}
		}

		public override string DisplayName
		{
			get 
			{
				// Implement a cache so that repeated calls in the current culture
				//  return the same value.  Only take the hit on a culture change.
				if (lastCulture != Thread.CurrentThread.CurrentUICulture.Name)
				{
					lastCulture = Thread.CurrentThread.CurrentUICulture.Name;
					
					// The base name is the component type's full name: type Shapes.Box reads
					// resources named Shapes.Box from that type's own assembly.
					string resourceTable = "";
					string resourceName = "";

					// Use the default items.
					if (resourceTable.Length == 0)    
						resourceTable = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;
                
					// The key is the base descriptor's display name, so renaming that display name
					// changes which resource is read.
					if (resourceName.Length == 0)     
						resourceName = basePropertyDescriptor.DisplayName;
                
					// Create a ResourceManager to retrive the values.
					ResourceManager manager=new ResourceManager(resourceTable, basePropertyDescriptor.ComponentType.Assembly);

					// See if there is a localized value.
					string localized;

					// GetString throws when no resource set exists for the base name, so any
					// failure falls back instead of breaking the grid.
					try 
					{
						localized=manager.GetString(resourceName);
					} 
					catch 
					{
						localized=null;
					}
                
					// Either return the localized value or just use the base property descriptor's.
					localizedName = localized == null ? basePropertyDescriptor.DisplayName : localized ;
				}
				// Holds the name for the UI culture seen last; it is recomputed only when the
				// culture name changes.
				return localizedName;
			}
		}

		public override string Description
		{
			get 
			{ 
				// This is not cached: every read builds a ResourceManager and looks the text up
				// again for the current UI culture.
				string resourceTable = "";
				string resourceDescription = "";
                
				// Use the default values.
				if (resourceTable.Length == 0)    
					resourceTable = basePropertyDescriptor.ComponentType.Namespace + "." + basePropertyDescriptor.ComponentType.Name;
                
				// The key is the base display name plus a suffix, so "Width" becomes
				// "WidthDescription".
				if (resourceDescription.Length == 0) 
					resourceDescription = basePropertyDescriptor.DisplayName + "Description";
                
				// Create a ResourceManager to retrive the localized description
				ResourceManager manager=new ResourceManager(resourceTable, basePropertyDescriptor.ComponentType.Assembly);

				string localized;

				try 
				{
					localized=manager.GetString(resourceDescription);
				} 
				catch 
				{
					localized=null;
				}
				// A missing description shows as empty text, whereas a missing display name falls
				// back to the base value.
				localizedDescription = localized == null ? "" : localized;
				return localizedDescription;
			}
		}

		public override object GetValue(object component)
		{
			// Take the value that was aquired by the basePropertyDescriptor.
			object baseValue = basePropertyDescriptor.GetValue(component);
			return baseValue;
		}

		public override bool IsReadOnly
		{
			get
			{
				return basePropertyDescriptor.IsReadOnly;
			}
		}

		public override string Name
		{
			get
			{
				return basePropertyDescriptor.Name;
			}
		}

		public override Type PropertyType
		{
			get
			{
				return basePropertyDescriptor.PropertyType;
			}
		}

		public override void ResetValue(object component)
		{
			basePropertyDescriptor.ResetValue(component);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return basePropertyDescriptor.ShouldSerializeValue(component);
		}

		public override void SetValue(object component, object value)
		{
			basePropertyDescriptor.SetValue(component, value);
		}
	}
}
