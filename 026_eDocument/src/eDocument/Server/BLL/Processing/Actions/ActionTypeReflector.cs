/*
 * Finds every type marked with ActionAttribute and keeps a matching ActionType database row for
 * each, plus one Parameter row per property marked with ActionPropertyAttribute. Reflect is the
 * entry point. It first scans for types, with ProcessAction called once per type; that call saves
 * the row, registers the type with Autofac and then runs ActionPropertyReflector. Next,
 * FindMissing deletes stored action types whose type was not found, unless the repository reports
 * them in use. The scan fills _loadedTypes and FindMissing reads it, so the two steps must run in
 * that order. The nested reflector follows the same create, update and prune pattern for
 * parameters of one action type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model.eDocumentDataSetTableAdapters;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Processing.Actions {
	internal class ActionTypeReflector {
		readonly IActionTypeRepository _actionTypeRepository;
		/// <summary>
		/// Keyed by assembly-qualified type name. Dictionary.Add throws ArgumentException if the
		/// scan reports the same type twice.
		/// </summary>
		readonly Dictionary<string, Type> _loadedTypes;
		private static readonly ILog _log = LogManager.GetLogger( typeof(ActionTypeReflector).FullName );

		public ActionTypeReflector()
							: this ( new eDocument.Server.DAL.ActionType() ) {}
		public ActionTypeReflector( IActionTypeRepository actionTypeRepository ) {
			_actionTypeRepository = actionTypeRepository;
			_loadedTypes = new Dictionary<string, Type>();
		}

		/// <summary>
		/// Runs both for new rows and for rows already stored, so caption, description and flags
		/// from the attribute overwrite the stored values on every scan.
		/// </summary>
		private void ProcessAction( Type action, ActionAttribute attribute ) {
			_log.Debug( $"Found action: {action.AssemblyQualifiedName}" );
			_loadedTypes.Add( action.AssemblyQualifiedName, action );
            // An explicit ActionTypeID in the attribute wins, and new Guid throws FormatException
            // if that text is not a GUID. Without an ID, the lookup uses the assembly-qualified
            // name, so renaming or re-versioning such a type makes it look new.
            eDocumentDataSet.ActionTypeRow row = string.IsNullOrEmpty( attribute.ActionTypeID )
			                                     	? _actionTypeRepository.GetByActionTypeName( action.AssemblyQualifiedName )
                                                    : _actionTypeRepository.GetByActionTypeID( new Guid( attribute.ActionTypeID ) );
			if ( row == null )
				row = CreateAction( attribute, action );
			else
				_log.DebugFormat( "Action already exists, skipping creation: {0}", action.AssemblyQualifiedName );
			CopyProperties( row, attribute, action );
			_actionTypeRepository.UpdateActionType( row );
			// The row is saved before property reflection because the parameter rows take their
			// ActionTypeID from it.
			AutofacFacade.RegisterType( action );
			new ActionPropertyReflector().Reflect( row, action );
		}

		/// <summary>
		/// The row lives in a fresh dataset with constraints off, so only the key is set here.
		/// CopyProperties fills the remaining columns before UpdateActionType saves it. The key is
		/// the attribute's GUID, or a new random one if the attribute has none.
		/// </summary>
		private static eDocumentDataSet.ActionTypeRow CreateAction( ActionAttribute attribute, Type type ) {
			var dataSet = new eDocumentDataSet();
			dataSet.EnforceConstraints = false;
			eDocumentDataSet.ActionTypeRow row = dataSet.ActionType.NewActionTypeRow();
			row.ActionTypeID = string.IsNullOrEmpty( attribute.ActionTypeID ) ? Guid.NewGuid() : new Guid( attribute.ActionTypeID );
			dataSet.ActionType.AddActionTypeRow( row );
			_log.Info( $"Created ActionType: {type.AssemblyQualifiedName}" );
			return row;
		}

		private static void CopyProperties( eDocumentDataSet.ActionTypeRow row, ActionAttribute attribute, Type action ) {
			row.Comment = attribute.Description ?? string.Empty;
			row.TransferToRemoteServer = attribute.TransferToRemoteServer;
			// For example, a type named MyAction with an empty Caption gets Name "MyAction".
			row.Name = string.IsNullOrEmpty( attribute.Caption ) ? action.Name : attribute.Caption;
			row.TypeName = action.AssemblyQualifiedName;
			row.IsHidden = attribute.IsHidden;
		}

		public void Reflect() {
			_log.Debug( $"Searching for actions." );
			Reflector.SearchForTypeWithAttribute<ActionAttribute>( ProcessAction );
			_log.Debug( $"Finish searching for actions." );
			_log.Debug( $"Searching for missing responseItems." );
			FindMissing();
			_log.Debug( $"Finish searching for missing responseItems." );
		}
		private void FindMissing() {
			List<eDocumentDataSet.ActionTypeRow> dbTypes = _actionTypeRepository.GetAll();
			// Find all instances in the database, where the Type was not found in the appdomain, so we can delete it from the database
			// Under normal circumstances we shouldn't find any missing types, because we delete it if it isn't used by an Action
			foreach ( eDocumentDataSet.ActionTypeRow row in dbTypes ) {
				// Find instances of ActionType in the database without a TypeName - not an issue - this is so we can log those that are not
				if ( string.IsNullOrEmpty( row.TypeName ) ) {
					_log.Warn( $"Found ActionType without TypeName set: {row.Name}" );
					continue;
				}
				// If it exists, all is well, and we can continue
				if ( _loadedTypes.ContainsKey( row.TypeName ) ) continue;
				// Found an ActionType in the database without a loaded Type - lets see if it's safe to delete it
				_log.Debug( $"Found missing type {row.TypeName}" );
				// The usage text in errorMessage is only logged when deletion is refused.
				bool isInUse = _actionTypeRepository.IsInUse( row, out string errorMessage );
				if ( !isInUse ) {
					// It's not in use, so we are free to delete it
					string typeName = row.TypeName;
					// The type name is read before Delete, so the log message below does not have
					// to read the deleted row.
					_actionTypeRepository.Delete( row );
					_log.Info( $"Deleted ActionType {typeName} - Found an ActionType in the database that was not loaded into the appdomain. The type was deleted from the database because it wasn't in use by any actions. Type={typeName}" );
				} else {
					// ActionType is in use, so it is not safe to delete it
					_log.Warn(
						$"Failed to delete ActionType {row.TypeName} - Found an ActionType in the database that was not loaded into the appdomain. The type could not be deleted from the database because it is in use by one or more actions. Type={row.TypeName}, Usages={errorMessage}" );
				}
			}
		}

		/// <summary>
		/// A new instance is created per action type, so _loadedProperties only holds the names of
		/// that one type's properties.
		/// </summary>
		internal class ActionPropertyReflector {
			private static readonly ILog _log = LogManager.GetLogger( typeof (ActionPropertyReflector).FullName );
			readonly IParameterRepository _parameterRepository;
			private readonly Dictionary<string, PropertyInfo> _loadedProperties;
			/// <summary>
			/// Set by Reflect before either step runs. Both the lookups and the new rows depend on
			/// it.
			/// </summary>
			private eDocumentDataSet.ActionTypeRow _actionTypeRow;

			public ActionPropertyReflector() {
				_parameterRepository = new eDocument.Server.DAL.Parameter();
				_loadedProperties = new Dictionary<string, PropertyInfo>();
			}
			public void Reflect( eDocumentDataSet.ActionTypeRow actionTypeRow, Type type ) {
				_log.DebugFormat( "Reflect(actionType={0}) start", actionTypeRow.Name );
				_actionTypeRow = actionTypeRow;
				ReflectActionProperties( type, ProcessActionProperty );
				FindMissingActionParameters();
			}

			/// <summary>
			/// Compares names with the dictionary's default case-sensitive comparer. A stored row
			/// named "Url" is deleted if the property is now keyed "URL".
			/// </summary>
			private void FindMissingActionParameters() {
				var parameterRows = _parameterRepository.GetByActionTypeID( _actionTypeRow.ActionTypeID);
				foreach (eDocumentDataSet.ParameterRow parameterRow in parameterRows)
				{
					if (_loadedProperties.ContainsKey(parameterRow.Name)) continue;
					string propertyName = parameterRow.Name;
					_log.Debug($"\tFound missing property {parameterRow.Name}");
					_parameterRepository.Delete(parameterRow);
					_log.Info($"\tDeleted ActionParameter {propertyName} - Found an ActionProperty in the database that didn't exist in the reflected Action. The parameter was deleted from the database. Type={propertyName}");
				}
			}

			public delegate void FoundActionProperty( ActionProperty actionProperty );
			/// <summary>
			/// Inherited attributes are included (second argument true), and only the first
			/// ActionPropertyAttribute on a property is used. Properties without the attribute are
			/// skipped.
			/// </summary>
			public void ReflectActionProperties( Type type, FoundActionProperty foundActionProperty ) {
				_log.DebugFormat( "ReflectActionProperties(type={0}) start", type.FullName );
				PropertyInfo[] properties = type.GetProperties();
				if ( properties != null ) {
					foreach ( PropertyInfo property in properties ) {
						_log.DebugFormat( "\tProcessing property: {0}", property.Name );
						var attributes = property.GetCustomAttributes( typeof(ActionPropertyAttribute), true );
						if ( attributes == null || attributes.Length == 0 ) continue;
						_log.DebugFormat( "\tDecorated with ActionProperty, invoking delegate: {0}", property.Name );
						foundActionProperty(new ActionProperty((ActionPropertyAttribute)attributes[0], property));
					}
				}
			}

			private void ProcessActionProperty( ActionProperty actionProperty ) {
				_log.Debug($"\tFound action parameter: { actionProperty.Property.Name }" );
				// The key is the attribute Name, or the property name if the attribute has none.
				// The same key is written to row.Name below, which is what
				// FindMissingActionParameters compares against. Two properties with the same key
				// make Add throw.
				_loadedProperties.Add( actionProperty.Attribute.Name ?? actionProperty.Property.Name, actionProperty.Property );
				// An explicit ParameterID wins. Otherwise the parameter is looked up by the
				// current action type and the name.
				eDocumentDataSet.ParameterRow row = string.IsNullOrEmpty( actionProperty.Attribute.ParameterID )
				                                    	? _parameterRepository.GetByActionTypeIDAndName( _actionTypeRow.ActionTypeID, actionProperty.Attribute.Name ?? actionProperty.Property.Name)
				                                    	: _parameterRepository.GetByParameterID( new Guid( actionProperty.Attribute.ParameterID ) );
				if ( row == null ) row = CreateParameter( actionProperty );
				else _log.DebugFormat( "Parameter already exists, skipping creation: {0}", row.Name );
				row.Name = actionProperty.Attribute.Name ?? actionProperty.Property.Name;
				_parameterRepository.Update( row );
				// Only when the attribute names an ItemRepository type is that type registered
				// with Autofac.
				if ( actionProperty.Attribute.ItemRepository != null ) AutofacFacade.RegisterType( actionProperty.Attribute.ItemRepository );
			}

			/// <summary>
			/// Mirrors CreateAction. Setting ActionTypeID ties the new parameter to the action type
			/// being reflected.
			/// </summary>
			private eDocumentDataSet.ParameterRow CreateParameter( ActionProperty actionProperty ) {
				var dataSet = new eDocumentDataSet();
				dataSet.EnforceConstraints = false;
				eDocumentDataSet.ParameterRow row = dataSet.Parameter.NewParameterRow();
				row.ParameterID = string.IsNullOrEmpty( actionProperty.Attribute.ParameterID )
									? Guid.NewGuid()
				                  	: new Guid( actionProperty.Attribute.ParameterID );
				row.Name = actionProperty.Attribute.Name ?? actionProperty.Property.Name;
				row.ActionTypeID = _actionTypeRow.ActionTypeID;
				dataSet.Parameter.AddParameterRow( row );
				_log.Info( $"\tCreated ActionParameter: {row.Name}" );
				return row;
			}
		}
	}
}
