using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using eDocument.Controls;
using System.Linq;
using System.Reflection;
using eDocument.Controls;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace eDocument.DOM
{
    /// <summary>
    /// Writes a form definition to its binary form (the .NET binary format of the object graph).
    /// </summary>
    internal static class BinarySerializer
    {
        public static byte[] Serialize(priroRo form)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, form);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Reads a form definition written by BinarySerializer.
    /// </summary>
    public static class BinaryDeserializer
    {
        /// <summary>
        /// Reports the field types marked with CustomFieldAttribute in the assemblies (*.dll) of a
        /// folder, each type once: found holds the types reported so far, so a second folder adds only
        /// new ones. An assembly already loaded is read as loaded. A file that cannot be read is handed
        /// to onError; a missing folder is skipped.
        /// </summary>
        public static void FindCustomFieldsInDirectory(string directory, Action<Type, CustomFieldAttribute> foundCustomField,
            List<Type> found, Action<FileInfo, Exception> onError)
        {
            if (String.IsNullOrEmpty(directory) || !Directory.Exists(directory))
                return;
            foreach (var file in new DirectoryInfo(directory).GetFiles("*.dll"))
            {
                try
                {
                    var name = AssemblyName.GetAssemblyName(file.FullName);
                    var assembly = AppDomain.CurrentDomain.GetAssemblies()
                        .FirstOrDefault(a => AssemblyName.ReferenceMatchesDefinition(a.GetName(), name))
                        ?? Assembly.LoadFrom(file.FullName);
                    foreach (var type in assembly.GetTypes())
                    {
                        var attribute = (CustomFieldAttribute)type.GetCustomAttributes(typeof(CustomFieldAttribute), false).FirstOrDefault();
                        if (attribute == null || found.Contains(type))
                            continue;
                        found.Add(type);
                        foundCustomField(type, attribute);
                    }
                }
                catch (Exception exception)
                {
                    onError(file, exception);
                }
            }
        }

        public static priroRo Deserialize(byte[] binary, SerializationBinder binder = null)
        {
            priroRo form;
            using (var stream = new MemoryStream(binary))
                form = (priroRo)new BinaryFormatter { Binder = binder }.Deserialize(stream);

            // The links from a field to its page, panel and form are not serialized: they are
            // restored as adding the field made them.
            foreach (Section section in form.GetAllSections())
                foreach (Field field in section.Fields)
                    Relink(field, section, null);
            foreach (var field in form.Prefills.OfType<Field>().Concat(form.Calculations).Concat(form.FieldRelations).Concat(form.ValueTransfers).Concat(form.Validators.OfType<Field>()))
                field.ParentEDocument = form;
            return form;
        }

        private static void Relink(Field field, Section section, Panel panel)
        {
            field.Parent = section;
            if (panel != null) field.ParentPanel = panel;
            if (field is Panel childPanel)
                foreach (var child in childPanel.GetFields())
                    Relink(child, section, childPanel);
            if (field is DataGrid grid && grid.RowTemplate != null)
                foreach (var column in grid.RowTemplate.RowColumns.Where(c => c.Field != null))
                    Relink(column.Field, section, null);
        }
    }
}
