/*
 * Keeps the ResponseItemType table in line with the response item classes found at runtime.
 * Reflect first scans with Reflector for ResponseItemAttribute. Each found type is recorded by
 * assembly-qualified name, matched to a row by the attribute's ItemTypeID or else by type name,
 * created if absent, refreshed from the attribute, saved and registered with AutofacFacade.
 * FindMissing then compares every stored row with the recorded names, so it depends on the scan
 * having run first on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core.Actions;
using Common.Logging;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
    internal class ResponseItemTypeReflector
    {
        private readonly Actions.IResponseItemTypeRepository _responseItemTypeRepository;
        private static readonly ILog _log = LogManager.GetLogger(typeof(ResponseItemTypeReflector).FullName);

        /// <summary>
        /// Assembly-qualified names of the types found by the scan, used by FindMissing.
        /// </summary>
        private readonly Dictionary<string, Type> _loadedTypes;

        /// <summary>
        /// Uses the ResponseItemType repository by default; the other constructor lets a caller
        /// supply its own repository.
        /// </summary>
        public ResponseItemTypeReflector()
        {
            this._responseItemTypeRepository = new ResponseItemType();
            this._loadedTypes = new Dictionary<string, Type>();
        }

        public ResponseItemTypeReflector(Actions.IResponseItemTypeRepository responseItemTypeRepository)
        {
            this._responseItemTypeRepository = responseItemTypeRepository;
            this._loadedTypes = new Dictionary<string, Type>();
        }

        private void ProcessResponseItem(Type responseItem, ResponseItemAttribute attribute)
        {
            _log.Debug(string.Format("Found responseItem: " + responseItem.AssemblyQualifiedName));

            // Dictionary.Add throws on a name that is already recorded, for example when Reflect
            // runs twice on one instance. Reflector logs that per type, and the row is then not
            // refreshed.
            _loadedTypes.Add(responseItem.AssemblyQualifiedName, responseItem);

            // An ItemTypeID on the attribute takes precedence and must be a valid GUID string, or
            // the Guid constructor throws; without one, the row is looked up by assembly-qualified
            // name.
            eDocumentDataSet.ResponseItemTypeRow row =
                string.IsNullOrEmpty(attribute.ItemTypeID) ?
                _responseItemTypeRepository.GetByResponseItemTypeName(responseItem.AssemblyQualifiedName) :
                _responseItemTypeRepository.GetByResponseItemTypeID(new Guid(attribute.ItemTypeID));

            if (row == null)
                row = CreateResponseItemType(attribute, responseItem);

            CopyProperties(row, attribute, responseItem);

            _responseItemTypeRepository.UpdateResponseItemType(row);

            AutofacFacade.RegisterType(responseItem);
        }

        private static eDocumentDataSet.ResponseItemTypeRow CreateResponseItemType(ResponseItemAttribute attribute, Type type)
        {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            eDocumentDataSet.ResponseItemTypeRow row = ds.ResponseItemType.NewResponseItemTypeRow();
            // A new row gets the attribute's ID or a fresh GUID; CopyProperties fills its other
            // columns before the repository saves it.
            row.ResponseItemTypeID = string.IsNullOrEmpty(attribute.ItemTypeID) ? Guid.NewGuid() : new Guid(attribute.ItemTypeID);
            ds.ResponseItemType.AddResponseItemTypeRow(row);

            _log.Info(string.Format("Created new ResponseItemType {0}", type.AssemblyQualifiedName));

            return row;
        }

        private static void CopyProperties(eDocumentDataSet.ResponseItemTypeRow row, ResponseItemAttribute attribute, Type responseItem)
        {
            _log.Debug("CopyProperties()");

            // A null description or caption becomes an empty string, and a missing attribute Name
            // falls back to the class name. For example, BankIDSdoResponse's attribute sets no
            // Name, so its row is named BankIDSdoResponse.
            row.Comment = attribute.Description ?? string.Empty;
            row.Name = string.IsNullOrEmpty(attribute.Name) ? responseItem.Name : attribute.Name;
            row.TypeName = responseItem.AssemblyQualifiedName;
            row.IsHidden = attribute.IsHidden;
            row.Caption = attribute.Caption ?? string.Empty;

            _log.Debug(string.Format("{0} - {1} - {2}", responseItem.Name, attribute.Caption, attribute.IsHidden));
        }

        public void Reflect()
        {
            _log.Debug(string.Format("Searching for responseItems."));

            Actions.Reflector.SearchForTypeWithAttribute<ResponseItemAttribute>(this.ProcessResponseItem);

            _log.Debug(string.Format("Finish searching for responseItems."));

            _log.Debug(string.Format("Searching for missing responseItems."));

            FindMissing();

            _log.Debug(string.Format("Finish searching for missing responseItems."));
        }

        /// <summary>
        /// A row whose type was not found by this scan is deleted only if the repository reports it
        /// unused; otherwise its usages are logged as an error and the row stays. Rows without a
        /// TypeName are skipped with a warning.
        /// </summary>
        private void FindMissing()
        {
            List<eDocumentDataSet.ResponseItemTypeRow> rows = this._responseItemTypeRepository.GetAll();

            foreach (eDocumentDataSet.ResponseItemTypeRow row in rows)
            {
                if (string.IsNullOrEmpty(row.TypeName))
                {
                    _log.Warn(string.Format("Found ResponseItemType without TypeName set: {0}", row.Name));
                    continue;
                }

                if (!this._loadedTypes.ContainsKey(row.TypeName))
                {
                    _log.Debug(string.Format("Found missing type {0}", row.TypeName));
                    string usage;
                    bool isInUseResult = this._responseItemTypeRepository.IsInUse(row, out usage);
                    if (!isInUseResult)
                    {
                        // The name is copied before Delete so that the log message does not read
                        // from the removed row.
                        string responseItemTypeName = row.TypeName;
                        this._responseItemTypeRepository.Delete(row);
                        _log.Info(string.Format("Deleted ResponseItemType {0} - Found a ResponseItemType in the database that was not loaded into the appdomain. The type was deleted from the database because it wasn't in use by any actions. Type={0}", responseItemTypeName));
                    }
                    else
                    {
                        _log.Error(string.Format("Failed to delete ResponseItemType {0} - Found a ResponseItemType in the database that was not loaded into the appdomain. The type could not be deleted from the database because it is in use by one or more actions. Type={0}, Usages={1}", row.TypeName, usage));
                    }
                }
            }
        }
    }
}
