/*
 * Synchronises the ResponseItemTypes table with a given set of types and registers each type in
 * Autofac. Reflect handles the types one at a time. For each, it finds or creates the matching
 * row, overwrites the row's fields from the type's ResponseItemAttribute, saves, and records the
 * type in _loadedTypes. FindMissing then walks all stored rows and deletes those whose TypeName
 * was not recorded, unless the repository reports them in use. _loadedTypes is shared by both
 * steps and never cleared, so FindMissing must run after every type is processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Server.BLL;
using ResponseItemType = eDocument.Model.ResponseItemType;

namespace eDocument.Api.Core.Handlers.Processing;

internal class ResponseItemTypeReflector
{
    private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(ResponseItemTypeReflector).FullName);

    /// <summary>
    /// Keyed by assembly-qualified name. Dictionary.Add throws if the same type is processed twice
    /// by one instance, including across separate Reflect calls.
    /// </summary>
    private readonly Dictionary<string, Type> _loadedTypes;

    public ResponseItemTypeReflector()
    {
        _loadedTypes = new Dictionary<string, Type>();
    }

    private void ProcessResponseItem(IDbFactory dbFactory, AutofacServiceLocator serviceLocator, Type responseItem, ResponseItemAttribute attribute)
    {
        // Each type gets its own context, so each row is saved by a separate SaveChanges.
        using var c = dbFactory.CreateDbContext();

        Log.Debug($"Found responseItem: {responseItem.AssemblyQualifiedName}");

        _loadedTypes.Add(responseItem.AssemblyQualifiedName, responseItem);

        // A set ItemTypeID pins the row by Guid, so a renamed or re-versioned type keeps its row.
        // Otherwise the match is on the full assembly-qualified name, version included.
        // SingleOrDefault throws if more than one row matches, and new Guid throws on a malformed
        // ID.
        var row = string.IsNullOrEmpty(attribute.ItemTypeID)
            ? c.ResponseItemTypes.SingleOrDefault(t => t.TypeName == responseItem.AssemblyQualifiedName)
            : c.ResponseItemTypes.SingleOrDefault(t => t.Id == new Guid(attribute.ItemTypeID));

        if (row == null)
        {
            row = CreateResponseItemType(attribute, responseItem);
            c.ResponseItemTypes.Add(row);
        }

        // Runs for existing rows too, so the attribute values in code overwrite whatever is stored
        // on every run.
        CopyProperties(row, attribute, responseItem);

        c.SaveChanges();

        // Registration comes after the save, so if SaveChanges throws, the type is not registered.
        serviceLocator.Register(builder => builder.RegisterType(responseItem).AsSelf().AsImplementedInterfaces());
    }

    private static ResponseItemType CreateResponseItemType(ResponseItemAttribute attribute, Type type)
    {
        // Only Id is set here. CopyProperties fills the remaining columns before the save.
        var item = new ResponseItemType
        {
            Id = string.IsNullOrEmpty(attribute.ItemTypeID)
                    ? Guid.NewGuid()
                    : new Guid(attribute.ItemTypeID)
        };
            
        Log.Info($"Created new ResponseItemType {type.AssemblyQualifiedName}");
            
        return item;

    }

    private static void CopyProperties(ResponseItemType row, ResponseItemAttribute attribute, Type responseItem)
    {
        Log.Debug("CopyProperties()");

        row.Comment = attribute.Description ?? string.Empty; // Set default to String.Empty if Description is null
        row.Name = string.IsNullOrEmpty(attribute.Name) ? responseItem.Name : attribute.Name; // If Name is empty use the typename as the Name
        row.TypeName = responseItem.AssemblyQualifiedName;
        row.IsHidden = attribute.IsHidden;
        row.Caption = attribute.Caption ?? string.Empty; // Set default to String.Empty if Caption is null
        Log.Debug($"{responseItem.Name} - {attribute.Caption} - {attribute.IsHidden}");
    }

    public void Reflect(IEnumerable<Type> types, IDbFactory dbFactory, AutofacServiceLocator serviceLocator)
    {
        foreach (var type in types)
        {
            ProcessResponseItem(dbFactory, serviceLocator, type, type.GetCustomAttribute<ResponseItemAttribute>());
        }

        FindMissing(dbFactory);
    }

    private void FindMissing(IDbFactory dbFactory)
    {
        var responseItemTypeRepository = new ResponseItemTypeRepository(dbFactory);
            
        var lst = responseItemTypeRepository.GetAll();

        foreach (var itemType in lst)
        {
            // Rows without a TypeName are only logged, never deleted.
            if (string.IsNullOrEmpty(itemType.TypeName))
            {
                Log.Warn($"Found ResponseItemType without TypeName set: {itemType.Name}");
                continue;
            }

            // Check if the ResponseItemType TypeName can be found in the _loadedTypes
            if (_loadedTypes.ContainsKey(itemType.TypeName))
            {
                continue;
            }

            Log.Debug($"Found missing type {itemType.TypeName}"); // Can not find any loaded types for this type.

            // Try to delete the ResponseItemType
            var usages = string.Empty;
            // IsInUse fills usages, which only appears in the error log when the row cannot be
            // deleted.
            var itemInUse = responseItemTypeRepository.IsInUse(itemType, out usages);

            if (!itemInUse)
            {
                var typeName = itemType.TypeName;
                responseItemTypeRepository.Delete(itemType);

                Log.Info(
                    $"Deleted ResponseItemType {typeName} - Found a ResponseItemType in the database that was not loaded into the appdomain. The type was deleted from the database because it wasn't in use by any actions. Type={typeName}");
            }
            else
            {
                Log.Error(
                    $"Failed to delete ResponseItemType {itemType.TypeName} - Found a ResponseItemType in the database that was not loaded into the appdomain. The type could not be deleted from the database because it is in use by one or more actions. Type={itemType.TypeName}, Usages={usages}");
            }
        }
    }
}
