/*
 * Works out which stored ResponseItemType rows an action type can process. GetDeclarationType
 * checks whether the action lists item types in its own ActionAttribute or implements IAction<T>.
 * Only the IAction<T> case is resolved: T is found, and every row whose TypeName loads to a type
 * implementing IResponseItem<T> or IResponseItem<IResponseItem<T>[]> is selected.
 * GetByActionTypeID starts from the ActionTypes table, and ConverToDataSet reshapes a result list
 * into a data set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Server.BLL.Processing.Actions;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
	internal class ResponseItemTypeResolver : IApiService
	{
		private readonly ResponseItemTypeRepository _responseItemTypeRepository;
		private readonly IDbFactory _dbFactory;

		public enum DeclaredMode
		{
			NotDeclared,
			DeclaredOpenByType,
			DeclaredClosedThroughActionAttribute,
			DeclaredClosedThroughInterfaceImplementation
		}

		public ResponseItemTypeResolver(ResponseItemTypeRepository responseItemTypeRepository, IDbFactory dbFactory)
		{
			_responseItemTypeRepository = responseItemTypeRepository;
			_dbFactory = dbFactory;
		}

		public DeclaredMode GetDeclarationType(Type actionType)
		{
			_log.DebugFormat("GetDeclarationType({0})", actionType.FullName);
			// inherit is false here, so only an attribute on the action class itself counts, and
			// it must list at least one response item type for the closed mode.
			var attributes = actionType.GetCustomAttributes(typeof(ActionAttribute), false);
			if (attributes != null && attributes.Length > 0)
			{
				var attribute = (ActionAttribute)attributes[0];
				if (attribute.ResponseItemTypes != null && attribute.ResponseItemTypes.Length > 0)
				{
					return DeclaredMode.DeclaredClosedThroughActionAttribute;
				}
			}

			if (IsAssignableToGenericType(actionType, typeof(IAction<>)))
			{
				return DeclaredMode.DeclaredOpenByType;
			}

			return DeclaredMode.NotDeclared;
		}

		/// <summary>
		/// genericType is an open definition such as typeof(IAction&lt;&gt;). The method checks all
		/// interfaces of the type (GetInterfaces includes inherited ones), then the type itself as
		/// a constructed generic, then recurses through base types until BaseType is null.
		/// </summary>
		public static bool IsAssignableToGenericType(Type givenType, Type genericType)
		{
			var interfaceTypes = givenType.GetInterfaces();

			foreach (var it in interfaceTypes)
			{
				if (it.IsGenericType && it.GetGenericTypeDefinition() == genericType)
					return true;
			}

			if (givenType.IsGenericType && givenType.GetGenericTypeDefinition() == genericType)
				return true;

			Type baseType = givenType.BaseType;

			if (baseType == null)
				return false;

			return IsAssignableToGenericType(baseType, genericType);
		}

		public List<global::eDocument.Model.ResponseItemType> GetResponseItemTypeByContainedType(Type containedType)
		{
			var resultList = new List<global::eDocument.Model.ResponseItemType>();
			var allRows = this._responseItemTypeRepository.GetAll();
			// Rows with an empty TypeName, or one that Type.GetType cannot load, are skipped
			// without error.
			foreach (var row in allRows)
			{
				if (string.IsNullOrEmpty(row.TypeName)) continue;
				var rowType = Type.GetType(row.TypeName, false);
				if (rowType == null)
				{
					continue;
				}
				var interfaces = rowType.GetInterfaces();
				foreach (var i in interfaces)
				{
					if (!i.IsGenericType)
					{
						continue;
					}

					if (i.GetGenericTypeDefinition() == typeof(IResponseItem<>))
					{
						var genericArg = i.GetGenericArguments()[0];
						if (containedType == genericArg)
						{
							// A row whose type implements several matching interfaces is still
							// added only once.
							if (!resultList.Contains(row))
							{
								resultList.Add(row);
							}
							continue;
						}

						// SPECIAL CASE!! The IResponseItem represents an array of other ResponseItemTypes
						if (genericArg.IsArray)
						{
							if (genericArg.HasElementType)
							{
								var elementType = genericArg.GetElementType();

								if (elementType.IsGenericType)
								{
									genericArg = elementType.GetGenericArguments()[0];
									if (elementType.GetGenericTypeDefinition() == typeof(IResponseItem<>))
									{
										if (containedType == genericArg)
										{
											if (!resultList.Contains(row))
											{
												resultList.Add(row);
											}
											continue;
										}
									}
								}
							}
						}
					}
				}
			}
			// The list is ordered by Name using string.CompareTo, which compares
			// culture-sensitively.
			resultList.Sort((row1, row2) => { return row1.Name.CompareTo(row2.Name); });
			return resultList;
		}

		private static readonly global::Common.Logging.ILog _log = global::Common.Logging.LogManager.GetLogger(typeof(ResponseItemTypeResolver).FullName);

		public List<global::eDocument.Model.ResponseItemType> GetByActionType(Type actionType)
		{
			_log.DebugFormat("GetByActionType({0}) start", actionType.FullName);

			var declaredMode = GetDeclarationType(actionType);
			// Attribute-declared actions get null rather than a list; an action with neither
			// declaration throws ApplicationException naming its assembly-qualified type.
			switch (declaredMode)
			{
				case DeclaredMode.DeclaredClosedThroughActionAttribute:
					return null;
				case DeclaredMode.DeclaredClosedThroughInterfaceImplementation:
					return null;
				case DeclaredMode.DeclaredOpenByType:
					var itemType = GetResponseItemContainedType(actionType);
					return GetResponseItemTypeByContainedType(itemType);
				default:
					throw new ApplicationException("The actionType hasn't declared which items it can process: " + actionType.AssemblyQualifiedName);
			}
		}

		public List<global::eDocument.Model.ResponseItemType> GetByActionTypeID(Guid actionTypeID)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				_log.DebugFormat("GetByActionTypeID({0}) start", actionTypeID);
				// Single throws if the id is absent, and Type.GetType with throwOnError true
				// throws if the stored name does not load.
				var at = db.ActionTypes.Single(t => t.Id == actionTypeID);
				var typeName = at.TypeName;
				var actionType = Type.GetType(typeName, true);

				_log.DebugFormat("\tFound action with typeName = {0}", typeName);
				var resolveItems = this.GetByActionType(actionType);
				return resolveItems;
			}
		}

		/// <summary>
		/// The type's own first generic argument wins, then the nearest generic base class below
		/// object, so either takes precedence over an implemented IAction&lt;T&gt;, which is tried
		/// last.
		/// </summary>
		public Type GetResponseItemContainedType(Type actionType)
		{
			if (actionType.IsGenericType)
				return actionType.GetGenericArguments()[0];

			for (var baseType = actionType.BaseType; baseType != null && baseType != typeof(object); baseType = baseType.BaseType)
				if (baseType.IsGenericType)
					return baseType.GetGenericArguments()[0];

			var actionInterface = actionType.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IAction<>));
			if (actionInterface != null)
				return actionInterface.GetGenericArguments()[0];

			throw new Exception("Failed to resolve item types.");
		}

		/// <summary>
		/// The given types as rows of a data set's ResponseItemType table, the form the
		/// administrator service answers with.
		/// </summary>
		public Server.Model.eDocumentDataSet ConverToDataSet(List<global::eDocument.Model.ResponseItemType> responseItemTypes)
		{
			// With EnforceConstraints off, rows are added without the data set's constraint
			// checks.
			var dataSet = new Server.Model.eDocumentDataSet { EnforceConstraints = false };
			foreach (var type in responseItemTypes)
				dataSet.ResponseItemType.AddResponseItemTypeRow(type.Id, type.Name, type.Comment, type.TypeName, type.IsHidden, type.Caption);
			return dataSet;
		}
	}

}
