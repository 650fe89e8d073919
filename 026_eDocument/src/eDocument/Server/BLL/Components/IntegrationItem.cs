/*
 * Builds, stores and changes lists of integration items for a subscription, where each item is a
 * key value with optional dependent values. Reading merges two sources: key values stored in the
 * database, marked as user input, and items pulled from XML documents by the subscription's XML
 * adapters through XPath. Both readers append to one item list and to a dictionary keyed by field
 * relation name, and both collections are reset at the start of each read. Stored rows are read
 * first and adapters run parent before child, so an XML item can find its parent's KeyValueID
 * among items collected earlier. The other methods insert, update, recursively delete and
 * duplicate stored key values together with their dependent values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using Common.Logging;
using FieldRelations = eDocument.Controls.FieldRelations;

namespace eDocument.Server.BLL.Components
{
	/// <summary>
	/// The instance holds per-read state in _itemDictionary and _itemList, so each read on the same
	/// instance replaces the collections built by the previous one.
	/// </summary>
	public sealed class IntegrationItem : IApiService
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(IntegrationItem).FullName);

		/// <summary>
		/// Dictionary med IntegrationItems hvor FieldValue på parent skal bruges som ParentKeyValueID.
		/// Nøglen angiver den IntegrationItem der skal findes i Dictionaryen. 
		/// </summary>
		Dictionary<string, List<FieldRelations.IntegrationItem>> _itemDictionary;

		/// <summary>
		/// List<FieldRelations.IntegrationItem> med opsamlet FieldRelations.IntegrationItem værdier.
		/// </summary>
		List<FieldRelations.IntegrationItem> _itemList;

		/// <summary>
		/// Each method that touches the database creates and disposes its own context from this
		/// factory, so no tracked entities carry over between calls; CreateIntegrationItems opens a
		/// second context while its caller's is still open.
		/// </summary>
		private readonly IDbFactory _dbFactory;

		/// <summary>
		/// Copies every field of the incoming key value, including its KeyValueID, onto a new
		/// entity, so the caller chooses the ID; dates come in as strings and are parsed here.
		/// </summary>
		public void Insert(FieldRelations.IntegrationItem integrationItem)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				KeyValue keyValue = new KeyValue();
				context.KeyValues.Add(keyValue);

				keyValue.CreatedByConsumerID = integrationItem.KeyValue.CreatedByConsumerID;
				keyValue.eDocumentTemplateID = integrationItem.KeyValue.eDocumentTemplateID;
				// An empty date string leaves the date unset; any other text goes through
				// Convert.ToDateTime, which throws on text it cannot parse.
				if (!String.IsNullOrEmpty(integrationItem.KeyValue.EndDate)) keyValue.EndDate = Convert.ToDateTime(integrationItem.KeyValue.EndDate);
				if (!String.IsNullOrEmpty(integrationItem.KeyValue.StartDate)) keyValue.StartDate = Convert.ToDateTime(integrationItem.KeyValue.StartDate);
				keyValue.FieldCaption = integrationItem.KeyValue.FieldCaption;
				keyValue.FieldRelationID = integrationItem.KeyValue.FieldRelationID;
				keyValue.FieldRelationName = integrationItem.KeyValue.FieldRelationName;
				keyValue.FieldValue = integrationItem.KeyValue.FieldValue;
				keyValue.KeyValueID = integrationItem.KeyValue.KeyValueID;
				keyValue.Sequence = integrationItem.KeyValue.Sequence;
				keyValue.SubscriptionID = integrationItem.KeyValue.SubscriptionID;
				// An empty Guid means no parent, and then the entity's ParentKeyValueID is not
				// assigned.
				if (integrationItem.KeyValue.ParentKeyValueID != System.Guid.Empty) keyValue.ParentKeyValueID = integrationItem.KeyValue.ParentKeyValueID;
				
				// The key value is saved before its dependent values are added, so its row exists
				// when the dependent values carrying its KeyValueID are saved by the second
				// SaveChanges.
				context.SaveChanges();

				if (integrationItem.DependentValue != null && integrationItem.DependentValue.Length != 0)
				{
					for (int i = 0; i < integrationItem.DependentValue.Length; i++)
					{
						// Null slots are skipped; CreateIntegrationItems leaves a slot null when a
						// dependent XPath matched nothing.
						if (integrationItem.DependentValue[i] != null)
						{
							DependentValue dependentValue = new DependentValue();
							context.DependentValues.Add(dependentValue);

							dependentValue.DependentValueID = integrationItem.DependentValue[i].DependentValueID;
							dependentValue.FieldName = integrationItem.DependentValue[i].FieldName;
							dependentValue.FieldValue = integrationItem.DependentValue[i].FieldValue;
							dependentValue.KeyValueID = integrationItem.DependentValue[i].KeyValueID;
						}
					}
				}

				context.SaveChanges();
			}
		}

		/// <summary>
		/// Changes only caption, value, sequence and the two dates of a key value found by
		/// KeyValueID; relation, subscription, template and parent keep their stored values. A
		/// missing key value is skipped without error, and the dependent values are processed
		/// either way.
		/// </summary>
		public void Update(FieldRelations.IntegrationItem integrationItem)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				if (integrationItem.KeyValue != null)
				{
					KeyValue keyValue = context.KeyValues.SingleOrDefault(k => k.KeyValueID == integrationItem.KeyValue.KeyValueID);
					if (keyValue != null)
					{
						keyValue.FieldCaption = integrationItem.KeyValue.FieldCaption;
						keyValue.FieldValue = integrationItem.KeyValue.FieldValue;
						keyValue.Sequence = integrationItem.KeyValue.Sequence;
						// Unlike Insert, an empty date string here clears the stored date to null.
						if (!String.IsNullOrEmpty(integrationItem.KeyValue.EndDate)) keyValue.EndDate = Convert.ToDateTime(integrationItem.KeyValue.EndDate);
						else keyValue.EndDate = null;
						if (!String.IsNullOrEmpty(integrationItem.KeyValue.StartDate)) keyValue.StartDate = Convert.ToDateTime(integrationItem.KeyValue.StartDate);
						else keyValue.StartDate = null;

						context.SaveChanges();
					}
				}

				if (integrationItem.DependentValue != null && integrationItem.DependentValue.Length != 0)
				{
					for (int i = 0; i < integrationItem.DependentValue.Length; i++)
					{
						if (integrationItem.DependentValue[i] != null)
						{
							Guid dependentValueID = integrationItem.DependentValue[i].DependentValueID;
							// Dependent values are matched by their own ID and unknown IDs are
							// ignored; only FieldValue and KeyValueID change, so this can also
							// move a dependent value to another key value.
							DependentValue dependentValue = context.DependentValues.SingleOrDefault(d => d.DependentValueID == dependentValueID);
							if (dependentValue != null)
							{
								dependentValue.FieldValue = integrationItem.DependentValue[i].FieldValue;
								dependentValue.KeyValueID = integrationItem.DependentValue[i].KeyValueID;

								// Each matched row is saved on its own, so rows saved before a
								// later exception stay stored.
								context.SaveChanges();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes a key value and its whole subtree depth-first: each child is handled by a
		/// recursive call with its own context, and the node itself is removed last. For P with
		/// child C and grandchild G, G is removed first, then C, then P. Single throws when no key
		/// value has the given ID.
		/// </summary>
		public void DeleteKeyValue(Guid keyValueId)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				IQueryable<KeyValue> childs = context.KeyValues.Where(v => v.ParentKeyValueID == keyValueId);
				foreach (KeyValue child in childs)
				{
					DeleteKeyValue(child.KeyValueID);
				}

				KeyValue myKey = context.KeyValues.Single(k => k.KeyValueID == keyValueId);
				context.KeyValues.Remove(myKey);
				context.SaveChanges();
			}
		}

		/// <summary>
		/// A null relation name and an empty parent ID switch off both filters, so every stored row
		/// and every adapter of the subscription is read.
		/// </summary>
		public FieldRelations.IntegrationItem[] GetIntegrationItemsBySubscriptionID(Guid subscriptionID)
		{
			return GetIntegrationItemsBySubscriptionIDAndFieldRelationName(subscriptionID, null, Guid.Empty);
		}

		public IntegrationItem(IDbFactory dbFactory)
		{
			_dbFactory = dbFactory;
		}

		/// <summary>
		/// Fills the freshly reset list and dictionary from stored key values first and from XML
		/// adapters second. That order matters because XML items look up their parent among items
		/// already in the dictionary. The relation-name filter ignores case for stored rows but
		/// compares exactly for adapters.
		/// </summary>
		public FieldRelations.IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName, Guid parentKeyValueID)
		{
			_itemDictionary = new Dictionary<string, List<FieldRelations.IntegrationItem>>();
			_itemList = new List<FieldRelations.IntegrationItem>();

			GetFromKeyValueDependentValue(subscriptionID, fieldRelationName, parentKeyValueID);
			GetFromXmlIntegrationDataAdapter(subscriptionID, fieldRelationName, parentKeyValueID);

			return _itemList.ToArray();
		}

		/// <summary>
		/// Moves adapters from sourceAdapters into resultAdapters depth-first, each parent before
		/// its children. Example: A has no parent, B and D name A, C names B; the null root picks
		/// A, recursion on A picks B then D, recursion on B picks C, giving A, B, C, D.
		/// </summary>
		private void AddAdapters(string parent, List<XmlIntegrationDataApdater> resultAdapters, List<XmlIntegrationDataApdater> sourceAdapters)
		{
			List<XmlIntegrationDataApdater> adapters;

			// At the root, adapters whose ParentFieldRelationName is null, empty or whitespace
			// count as top level.
			if (String.IsNullOrEmpty(parent)) adapters = sourceAdapters.Where(x => String.IsNullOrWhiteSpace(x.ParentFieldRelationName)).ToList();
			else adapters = sourceAdapters.Where(x => x.ParentFieldRelationName == parent).ToList();

			// No adapter names this parent, which ends this branch of the recursion.
			if (adapters.Count == 0) return;

			//Sørg for at tilføje adapterne i hierakisk orden.
			foreach (XmlIntegrationDataApdater adapter in adapters)
			{
				resultAdapters.Add(adapter);
				string newParent = adapter.FieldRelationName;
				// Removing a placed adapter from the source list marks it as done; whatever is
				// left after the walk is appended by the caller.
				sourceAdapters.Remove(adapter);
				AddAdapters(newParent, resultAdapters, sourceAdapters);
			}
		}


		private void GetFromXmlIntegrationDataAdapter(Guid subscriptionID, string fieldRelationName, Guid parentKeyValueId)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				List<XmlIntegrationDataApdater> adapters = context.XmlIntegrationDataAdapters.Where(x => x.SubscriptionID == subscriptionID).ToList();
				if (adapters.Count == 0) return;

				//Sørg for at IntegrationItem sorteres i hierakisk orden.
				List<XmlIntegrationDataApdater> resultAdapters = new List<XmlIntegrationDataApdater>();
				AddAdapters(null, resultAdapters, adapters);
				// Adapters never reached from a root, such as one whose parent name matches no
				// adapter, follow the ordered ones in the order the query returned them.
				resultAdapters.AddRange(adapters);

				for (int i = 0; i < resultAdapters.Count; i++)
				{
					if (!String.IsNullOrEmpty(fieldRelationName) && fieldRelationName != resultAdapters[i].FieldRelationName)
					{
						continue;
					}

					// Each adapter is passed alone with only its own dependent field definitions,
					// so an early -1 return inside CreateIntegrationItems ends only this adapter's
					// nodes.
					List<XmlIntegrationDataApdater> theAdapter = new List<XmlIntegrationDataApdater>();
					theAdapter.Add(resultAdapters[i]);

					Guid xmlIntegrationDataAdapterID = resultAdapters[i].XmlIntegrationDataApdaterID;

					List<XmlIntegrationDependentFieldValue> dependentValues = context.XmlIntegrationDependentFieldValues.Where(d => d.XmlIntegrationDataApdaterID == xmlIntegrationDataAdapterID).ToList();

					CreateIntegrationItems(theAdapter, dependentValues, parentKeyValueId);
				}
			}
		}

		/// <summary>
		/// Loads each adapter's XML document, turns matching nodes into integration items with new
		/// KeyValueIDs, and appends them to _itemList and, when named, to _itemDictionary. With
		/// XPathItem set, items come from that node set and can have a parent and dependent values.
		/// Without it, value and caption node sets are paired across the whole document.
		/// </summary>
		private int CreateIntegrationItems(List<XmlIntegrationDataApdater> adapters, List<XmlIntegrationDependentFieldValue> dependentValues, Guid parentKeyValueId)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				KeyValue parentkeyValue = null;
				// The requested parent is loaded once so that each node's foreign key can be
				// compared with its FieldValue; an empty or unknown ID leaves it null.
				if (parentKeyValueId != Guid.Empty) parentkeyValue = context.KeyValues.SingleOrDefault(k => k.KeyValueID == parentKeyValueId);

				int errors = 0;
				if (adapters.Count != 0)
				{
					for (int j = 0; j < adapters.Count; j++)
					{
						CreateIntegrationItemRequest request = new CreateIntegrationItemRequest();
						ArrayList items = new ArrayList();
						int missingDependentValueCount = 0;
						XmlIntegrationDataApdater adapter = adapters[j];

						#region LogAdapter
						if (log.IsDebugEnabled)
						{
							log.Debug("XmlAdapter.XmlIntegrationDataApdaterID = " + adapter.XmlIntegrationDataApdaterID);
							log.Debug("XmlAdapter.XmlSource = " + adapter.XmlSource);
							log.Debug("XmlAdapter.Name = " + adapter.Name);
							log.Debug("XmlAdapter.Comment = " + adapter.Comment);
							log.Debug("XmlAdapter.FieldRelationName = " + adapter.FieldRelationName);
							log.Debug("XmlAdapter.XPathItem = " + adapter.XPathItem);
							log.Debug("XmlAdapter.XPathKeyFieldCaption = " + adapter.XPathKeyFieldCaption);
							log.Debug("XmlAdapter.XPathKeyFieldValue = " + adapter.XPathKeyFieldValue);
							log.Debug("XmlAdapter.SubscriptionID = " + adapter.SubscriptionID);
							log.Debug("XmlAdapter.eDocumentTemplateID = " + adapter.eDocumentTemplateID);
							log.Debug("XmlAdapter.CreatedByConsumerID = " + adapter.CreatedByConsumerID);
							log.Debug("XmlAdapter.CacheDurationMinutes = " + adapter.CacheDurationMinutes);
							log.Debug("XmlAdapter.CreatedOn = " + adapter.CreatedOn);
						}
						#endregion

						log.Debug("Getting the XPathDocument.");
						try
						{
							// XmlSource is used as a URI, so a file path or URL is read here; read
							// and parse failures end in the catch blocks at the end of the loop.
							XPathDocument doc = new XPathDocument(adapter.XmlSource);
							log.Debug("Creating a navigator for the document.");
							XPathNavigator nav = doc.CreateNavigator();
							log.Debug("Creating an iterator from the navigator.");

							if (adapter.XPathItem != null && adapter.XPathItem.Length != 0)
							{
								var namespaces = new XmlNamespaceManager(nav.NameTable);

								// XmlNamespaces is read as comma-separated prefix=uri pairs, e.g.
								// "a=urn:x,b=urn:y" registers prefix a for urn:x and b for urn:y;
								// an entry without '=' throws an exception that neither catch
								// block handles.
								if (!String.IsNullOrWhiteSpace(adapter.XmlNamespaces))
								{
									string ns = adapter.XmlNamespaces;
									if (ns.Trim().Length > 0)
									{
										String[] nss = ns.Split(',');
										for (int i = 0; i < nss.Length; i++)
										{
											string[] nsss = nss[i].Split('=');
											namespaces.AddNamespace(nsss[0], nsss[1]);
										}

									}
								}

								// Each node in this set becomes at most one item; the XPaths below
								// are evaluated relative to it.
								XPathNodeIterator iter = nav.Select(adapter.XPathItem, namespaces);
								log.Debug("Iterating items in the iterator.");

								while (iter.MoveNext())
								{
									bool pendingItem = false;

									FieldRelations.IntegrationItem item = new FieldRelations.IntegrationItem();
									item.Source = FieldRelations.IntegrationItemSource.XmlSource;
									item.SourceComment = adapter.XmlSource;

									XPathNodeIterator fieldValueIterator = iter.Current.Select(adapter.XPathKeyFieldValue, namespaces);
									XPathNodeIterator fieldCaptionIterator = iter.Current.Select(adapter.XPathKeyFieldCaption, namespaces);
									// Value and caption nodes are paired by position and the loop
									// stops when either runs out; with several pairs, each pass
									// replaces KeyValue, so the last pair wins.
									while (fieldValueIterator.MoveNext() && fieldCaptionIterator.MoveNext())
									{
										item.KeyValue = new FieldRelations.FieldRelation.KeyValue();
										item.KeyValue.CreatedByConsumerID = adapter.CreatedByConsumerID;
										item.KeyValue.eDocumentTemplateID = adapter.eDocumentTemplateID;
										// Surrounding whitespace is trimmed and newline characters
										// are removed, so multi-line text becomes one line.
										item.KeyValue.FieldCaption = fieldCaptionIterator.Current.ToString().Trim().Replace("\n", "");
										item.KeyValue.FieldValue = fieldValueIterator.Current.ToString().Trim().Replace("\n", "");
										item.KeyValue.FieldRelationName = adapter.FieldRelationName;
										item.KeyValue.KeyValueID = Guid.NewGuid();
										item.KeyValue.SubscriptionID = adapter.SubscriptionID;

										// Handle parent, used for hierarchies tree hande ex. Deparments within a company
										if (!string.IsNullOrWhiteSpace(adapter.XPathParent) && !string.IsNullOrWhiteSpace(adapter.ParentFieldRelationName))
										{
											// The parent's foreign key is the string value of the
											// first node matched by XPathParent.
											XPathNodeIterator foreignKeyIterator = iter.Current.Select(adapter.XPathParent, namespaces);
											foreignKeyIterator.MoveNext();
											string foreignKeyValue = foreignKeyIterator.Current.ToString();

											// The requested parent is tried first; otherwise the
											// first item collected under ParentFieldRelationName
											// with the same FieldValue gives the KeyValueID.
											// Stored rows and earlier adapters are in the
											// dictionary because of the read and adapter order.
											if (parentkeyValue != null && parentkeyValue.FieldValue == foreignKeyValue)
											{
												item.KeyValue.ParentKeyValueID = parentKeyValueId;
											}
											else if (_itemDictionary.ContainsKey(adapter.ParentFieldRelationName))
											{
												FieldRelations.IntegrationItem parentitem = _itemDictionary[adapter.ParentFieldRelationName].FirstOrDefault(integrationItem => integrationItem.KeyValue != null && integrationItem.KeyValue.FieldValue == foreignKeyValue);

												if (parentitem != null)
												{
													item.KeyValue.ParentKeyValueID = parentitem.KeyValue.KeyValueID;
												}
											}

											// A node that names a parent relation but matches no
											// known parent is marked pending.
											if (item.KeyValue.ParentKeyValueID == Guid.Empty)
											{
												pendingItem = true;
											}
										}

										#region LogItem
										if (log.IsDebugEnabled)
										{
											log.Debug("Created KeyValue:");
											log.Debug("Item.KeyValue.FieldValue = " + item.KeyValue.FieldValue);
											log.Debug("Item.KeyValue.FieldCaption = " + item.KeyValue.FieldCaption);
										}
										#endregion
									}

									// Pending nodes are dropped, not added to the list, so a
									// filter on a parent returns only that parent's children.
									if (pendingItem)
									{
										continue;
									}

									// No value/caption pair matched this node; the warning is
									// logged and the method returns -1, leaving the remaining
									// nodes of this adapter unprocessed.
									if (item.KeyValue == null)
									{
										log.Warn("No item was found in XML document with the given XPathKeyFieldValue or XPathKeyFieldCaption. XmlSource = " + adapter.XmlSource + ", XPathItem = " + adapter.XPathItem + ", XPathKeyFieldValue = " + adapter.XPathKeyFieldValue + ", XPathKeyFieldCaption = " + adapter.XPathKeyFieldCaption);
										return -1;
									}

									if (dependentValues.Count != 0)
									{
										log.Debug("Found XmlIntegrationDependentFieldValue. Iterating objects.");

										// One slot per dependent field definition, in the same
										// order, so slot i belongs to dependentValues[i].
										item.DependentValue = new FieldRelations.FieldRelation.DependentValue[dependentValues.Count];

										// Running through XmlIntegrationDependentFieldValue
										for (int i = 0; i < dependentValues.Count; i++)
										{
											// The definition's FieldValue holds the XPath,
											// evaluated relative to the item node; if it matches
											// several nodes, the last one fills the slot.
											XPathNodeIterator dependentIterator = iter.Current.Select(dependentValues[i].FieldValue, namespaces);
											while (dependentIterator.MoveNext())
											{
												item.DependentValue[i] = new FieldRelations.FieldRelation.DependentValue();
												item.DependentValue[i].DependentValueID = Guid.NewGuid();
												item.DependentValue[i].FieldName = dependentValues[i].FieldName;
												item.DependentValue[i].FieldValue = dependentIterator.Current.ToString();
												item.DependentValue[i].KeyValueID = item.KeyValue.KeyValueID;

												#region LogItem
												if (log.IsDebugEnabled)
												{
													log.Debug("Created DependentValue:");
													log.Debug("Item.DependentValue[" + i + "].FieldValue = " + item.DependentValue[i].FieldValue);
												}
												#endregion
											}

											// A slot still null here means the XPath matched
											// nothing; it stays null in the array, and Insert
											// later skips it.
											if (item.DependentValue[i] == null)
											{
												missingDependentValueCount++;
												log.Warn("Missing DependentValue. XmlSource = " + adapter.XmlSource + ", XPathItem = " + adapter.XPathItem + ", XmlIntegrationDependentFieldValue.XPath = " + dependentValues[i].FieldValue);
											}
										}
									}
									else
									{
										log.Debug("No dependent values to fetch.");
									}

									// Adding the item under its relation name lets adapters
									// ordered after this one use it as a parent.
									_itemList.Add(item);
									if (!String.IsNullOrEmpty(adapter.FieldRelationName))
									{
										if (!_itemDictionary.ContainsKey(adapter.FieldRelationName)) _itemDictionary[adapter.FieldRelationName] = new List<FieldRelations.IntegrationItem>();
										_itemDictionary[adapter.FieldRelationName].Add(item);
									}
								}
							}
							else
							{
								// No item defined used data columns to fetch data
								XPathNodeIterator fieldValueIterator = nav.Select(adapter.XPathKeyFieldValue);
								// Without item nodes, value and caption nodes from the whole
								// document are paired by position, without namespaces, and no
								// parent or dependent values are read.
								XPathNodeIterator fieldCaptionIterator = nav.Select(adapter.XPathKeyFieldCaption);
								while (fieldValueIterator.MoveNext() && fieldCaptionIterator.MoveNext())
								{
									var item = new FieldRelations.IntegrationItem();
									item.Source = FieldRelations.IntegrationItemSource.XmlSource;
									item.SourceComment = adapter.XmlSource;

									item.KeyValue = new FieldRelations.FieldRelation.KeyValue();
									item.KeyValue.CreatedByConsumerID = adapter.CreatedByConsumerID;
									item.KeyValue.eDocumentTemplateID = adapter.eDocumentTemplateID;
									// Unlike the value, the caption is kept as found, without
									// trimming or newline removal.
									item.KeyValue.FieldCaption = fieldCaptionIterator.Current.ToString();
									item.KeyValue.FieldValue = fieldValueIterator.Current.ToString().Trim().Replace("\n", "");
									item.KeyValue.FieldRelationName = adapter.FieldRelationName;
									item.KeyValue.KeyValueID = Guid.NewGuid();
									item.KeyValue.SubscriptionID = adapter.SubscriptionID;

									// These items go only into the list, not the dictionary, so
									// they cannot serve as parents for later adapters.
									_itemList.Add(item);

									#region LogItem
									if (log.IsDebugEnabled)
									{
										log.Debug("Created KeyValue:");
										log.Debug("Item.KeyValue.FieldValue = " + item.KeyValue.FieldValue);
										log.Debug("Item.KeyValue.FieldCaption = " + item.KeyValue.FieldCaption);
									}
									#endregion
								}
							}

							if (items.Count == 0)
							{
								log.Warn("No items were found in XML document with the given XPathItem. XmlSource = " + adapter.XmlSource + ", XPathItem = " + adapter.XPathItem);
							}
						}
						catch (System.Xml.XmlException exception)
						{
							#region ex
							log.Warn("The resource at the specified URL is not a valid XML document. XmlSource = " + adapter.XmlSource);
							// Invalid XML is logged and rethrown wrapped, which ends the whole
							// read for the caller.
							throw new Exception("The resource at the specified URL is not a valid XML document. XmlSource = " + adapter.XmlSource, exception);
							#endregion
						}
						catch (System.Net.WebException)
						{
							#region ex
							// An unreachable source is only logged; the loop goes on with the next
							// adapter.
							log.Warn("Unable to open XML document at specified URL. XmlSource = " + adapter.XmlSource);
							#endregion
						}
					}
				}
				else
				{
					log.Debug("No XmlIntegrationDataApdater in dataset.");
				}

				return errors;
			}
		}

		/// <summary>
		/// Turns every stored key value of the subscription that passes the relation and parent
		/// filters into a user-input item with its dependent values, and registers it by relation
		/// name for the XML pass that follows.
		/// </summary>
		private void GetFromKeyValueDependentValue(Guid subscriptionID, string fieldRelationName, Guid parentKeyValueID)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				List<KeyValue> keyValues = context.KeyValues.Where(k => k.SubscriptionID == subscriptionID).ToList();

				if (keyValues.Count == 0)
				{
					return;
				}

				foreach (KeyValue keyValue in keyValues)
				{
					#region Filter
					bool pass = true;
					if (!String.IsNullOrEmpty(fieldRelationName) && String.Compare(fieldRelationName, keyValue.FieldRelationName, StringComparison.OrdinalIgnoreCase) != 0)
					{
						pass = false;
					}

					// A row passes when no parent was requested, when it has no parent, or when
					// its parent matches. With parent P requested, rows under P and rows without a
					// parent pass and rows under Q are dropped.
					if (pass && !(parentKeyValueID == Guid.Empty || keyValue.ParentKeyValueID == null || keyValue.ParentKeyValueID == parentKeyValueID))
					{
						pass = false;
					}
					#endregion

					if (pass)
					{
						var item = new FieldRelations.IntegrationItem();
						item.Source = FieldRelations.IntegrationItemSource.UserInput;
						item.SourceComment = String.Empty;

						item.KeyValue = new FieldRelations.FieldRelation.KeyValue();
						item.KeyValue.CreatedByConsumerID = keyValue.CreatedByConsumerID;
						item.KeyValue.eDocumentTemplateID = keyValue.eDocumentTemplateID;
						// A null parent becomes Guid.Empty, which Insert treats as no parent.
						item.KeyValue.ParentKeyValueID = keyValue.ParentKeyValueID == null ? Guid.Empty : keyValue.ParentKeyValueID.Value;
						// Dates become strings through ToString, the form Insert and Update parse
						// back with Convert.ToDateTime.
						if (keyValue.EndDate != null) item.KeyValue.EndDate = keyValue.EndDate.ToString();
						if (keyValue.StartDate != null) item.KeyValue.StartDate = keyValue.StartDate.ToString();
						item.KeyValue.FieldCaption = keyValue.FieldCaption;
						item.KeyValue.FieldRelationID = keyValue.FieldRelationID;
						item.KeyValue.FieldRelationName = keyValue.FieldRelationName;
						item.KeyValue.FieldValue = keyValue.FieldValue;
						item.KeyValue.KeyValueID = keyValue.KeyValueID;
						if (keyValue.Sequence != null) item.KeyValue.Sequence = keyValue.Sequence.Value;
						item.KeyValue.SubscriptionID = subscriptionID;

						// Dependent values are fetched per key value, and DependentValue stays
						// unset when there are none.
						List<DependentValue> dependentValues = context.DependentValues.Where(d => d.KeyValueID == item.KeyValue.KeyValueID).ToList();

						if (dependentValues.Count != 0)
						{
							List<FieldRelations.FieldRelation.DependentValue> d = new List<FieldRelations.FieldRelation.DependentValue>();

							foreach (DependentValue dependentValue in dependentValues)
							{
								FieldRelations.FieldRelation.DependentValue fieldRelationDependentValue =
								new FieldRelations.FieldRelation.DependentValue();
								fieldRelationDependentValue.DependentValueID = dependentValue.DependentValueID;
								fieldRelationDependentValue.FieldName = dependentValue.FieldName;
								fieldRelationDependentValue.FieldValue = dependentValue.FieldValue;
								fieldRelationDependentValue.KeyValueID = dependentValue.KeyValueID;
								d.Add(fieldRelationDependentValue);
							}

							item.DependentValue = d.ToArray();
						}

						_itemList.Add(item);
						// Rows without a relation name are returned but cannot be found as
						// parents.
						if (!String.IsNullOrEmpty(keyValue.FieldRelationName))
						{
							if (!_itemDictionary.ContainsKey(keyValue.FieldRelationName)) _itemDictionary[keyValue.FieldRelationName] = new List<FieldRelations.IntegrationItem>();
							_itemDictionary[keyValue.FieldRelationName].Add(item);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the key values stored under the old subscription and old relation name into the
		/// new subscription, relation and template with new IDs, and gives each copy fresh copies
		/// of the original's dependent values. FieldRelationID is reset to empty on every copy.
		/// </summary>
		public void Duplicate(DuplicateFieldValuesRequest request)
		{
			using (var context = _dbFactory.CreateDbContext())
			{
				List<KeyValue> keyValues = context.KeyValues.Where(k => (k.SubscriptionID == request.OldSubscriptionID) && (k.FieldRelationName == request.OldFieldRelationName)).ToList();

				foreach (KeyValue keyValue in keyValues)
				{
					KeyValue copy = new KeyValue();
					context.KeyValues.Add(copy);

					copy.KeyValueID = Guid.NewGuid();
					copy.FieldRelationName = request.NewFieldRelationName;
					copy.FieldCaption = keyValue.FieldCaption;
					copy.FieldValue = keyValue.FieldValue;
					copy.StartDate = keyValue.StartDate;
					copy.EndDate = keyValue.EndDate;
					copy.Sequence = keyValue.Sequence;
					copy.CreatedByConsumerID = keyValue.CreatedByConsumerID;
					copy.eDocumentTemplateID = request.NewEDocumentTemplateID;
					copy.SubscriptionID = request.NewSubscriptionID;
					copy.FieldRelationID = Guid.Empty;
					// The requested parent is set on every copy alike; with an empty ID the parent
					// is not assigned, so the copies' parent links are not taken from the
					// originals.
					if (request.ParentKeyValueID != System.Guid.Empty) copy.ParentKeyValueID = request.ParentKeyValueID;

					List<DependentValue> dependentValues = context.DependentValues.Where(d => d.KeyValueID == keyValue.KeyValueID).ToList();

					if (dependentValues.Count != 0)
					{
						foreach (DependentValue item in dependentValues)
						{
							DependentValue dependentValue = new DependentValue();
							context.DependentValues.Add(dependentValue);

							dependentValue.DependentValueID = Guid.NewGuid();
							// Copied dependent values point to the copy's new ID, not to the
							// original key value.
							dependentValue.KeyValueID = copy.KeyValueID;
							dependentValue.FieldValue = item.FieldValue;
							dependentValue.FieldName = item.FieldName;
						}
					}

					// Changes are saved once per copied key value. A failure is logged and passed
					// on to the caller.
					try
					{
						// Because saving happens inside the loop, copies saved in earlier passes
						// stay stored when a later save throws.
						context.SaveChanges();
					}
					catch (Exception exception)
					{
						log.Warn("Error in Duplicate(): " + exception.Message, exception);
						throw;
					}
				}
			}
		}
	}
}
