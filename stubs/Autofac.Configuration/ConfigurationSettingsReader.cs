// Stand-in for Autofac.Configuration: the section (declared with type "Autofac.Configuration.SectionHandler,
// Autofac.Configuration") lists <components><component type="..." service="..." /></components>; the module
// registers each type, as its service where one is named, else as itself.
using System;
using System.Configuration;

namespace Autofac.Configuration
{
    public class ConfigurationSettingsReader : Module
    {
        private readonly string _sectionName;

        public ConfigurationSettingsReader(string sectionName)
        {
            _sectionName = sectionName;
        }

        protected override void Load(ContainerBuilder builder)
        {
            var section = ConfigurationManager.GetSection(_sectionName) as SectionHandler;
            if (section == null)
                throw new ConfigurationErrorsException("Section '" + _sectionName + "' is not an Autofac.Configuration.SectionHandler.");
            // Only each component's type and service attributes are read here. The
            // Autofac.Configuration section also accepts modules, parameters, properties and
            // instance scope, which this stub neither reads nor registers.
            foreach (ComponentElement component in section.Components)
            {
                var registration = builder.RegisterType(Type.GetType(component.Type, true));
                if (string.IsNullOrEmpty(component.Service))
                    registration.AsSelf();
                else
                    registration.As(Type.GetType(component.Service, true));
            }
        }
    }

    public class SectionHandler : ConfigurationSection
    {
        [ConfigurationProperty("components")]
        public ComponentElementCollection Components => (ComponentElementCollection)this["components"];
    }

    [ConfigurationCollection(typeof(ComponentElement), AddItemName = "component")]
    public class ComponentElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement() => new ComponentElement();

        protected override object GetElementKey(ConfigurationElement element)
        {
            var component = (ComponentElement)element;
            return component.Type + "|" + component.Service;
        }

        protected override string ElementName => "component";

        public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMap;
    }

    public class ComponentElement : ConfigurationElement
    {
        [ConfigurationProperty("type", IsRequired = true)]
        public string Type => (string)this["type"];

        [ConfigurationProperty("service")]
        public string Service => (string)this["service"];
    }
}
