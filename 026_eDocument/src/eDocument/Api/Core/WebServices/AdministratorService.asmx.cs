using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Services;
using Autofac;
using Brevity;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Indexing;
using eDocument.Server.BLL.Processing;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.BLL.Processing.ResponseItems;
using eDocument.Server.Common;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;

namespace eDocument.Api.Core.WebServices
{
    using eDocument.Server;
    using BLL = eDocument.Server.BLL;
    using DAL = eDocument.Server.DAL;

    /// <summary>
    /// Summary description for AdministratorService
    /// </summary>
    public partial class AdministratorService
    {
        #region Administrator

        /// <summary>
        /// Retrieves the login information of the administrator with the given username and password.
        /// The return DataSet contains an Administrator, AdministratorOnConsumerListItem and Consumer
        /// table.
        /// </summary>
        /// <param name="username">Searched username</param>
        /// <param name="password">Searched password</param>
        /// <returns>DataSet containing all login information regarding the administrator with the given 
        /// username and password.</returns>
        [WebMethod]
        public eDocumentDataSet GetAdministrator(string username, string password)
        {
            DAL.Administrator administratorDAL = new DAL.Administrator();
            eDocumentDataSet.AdministratorRow administrator = administratorDAL.Get(username, password);
            if (administrator == null) return null;

            return (eDocumentDataSet)administrator.Table.DataSet;
        }

        /// <summary>
        /// Retrieves the Administrator with the given AdministratorID.
        /// </summary>
        /// <param name="administratorID">Identifier of the administrator we are looking for.</param>
        /// <returns>DataSet with the administrator or null if the administrator was not found.</returns>
        [WebMethod]
        public eDocumentDataSet GetAdministratorByAdministratorID(Guid administratorID)
        {
            DAL.Administrator administratorDAL = new DAL.Administrator();
            eDocumentDataSet.AdministratorRow administrator = administratorDAL.GetAdministratorByAdministratorID(administratorID);
            if (administrator == null) return null;

            return (eDocumentDataSet)administrator.Table.DataSet;
        }

        /// <summary>
        /// Retrives all the administrators versus one consumer.
        /// The administrator should see the administrators of its parentconsumer.
        /// </summary>
        /// <param name="consumerID">Identifier of the parent consumer</param>
        /// <returns>A dataset filled with all the administrators of the given consumer.</returns>
        [WebMethod]
        public eDocumentDataSet GetAdministrators(Guid consumerID)
        {
            DAL.Administrator administratorDAL = new DAL.Administrator();
            return administratorDAL.Get(consumerID);
        }

        #endregion

        #region Consumer

        /// <summary>
        /// Retrieves all the consumers that wass created by the given consumer.
        /// </summary>
        /// <param name="createdByConsumerID">ConsumerID ot the parentConsumer.</param>
        /// <returns>A DataSet conataining a list of consumers.</returns>
        [WebMethod]
        public eDocumentDataSet GetConsumers(Guid createdByConsumerID)
        {
            BLL.Consumer consumer = new BLL.Consumer();
            return consumer.GetByCreatedByConsumerID(createdByConsumerID);
        }

        /// <summary>
        /// Get consumer by name
        /// </summary>
        /// <param name="name">Name to search for</param>
        /// <returns>Dataset with consumer. Null if no consumer was found.</returns>
        [WebMethod]
        public eDocumentDataSet GetConsumerByName(string name)
        {
            BLL.Consumer consumer = new BLL.Consumer();
            eDocumentDataSet consumerSet = consumer.GetByName(name);
            if (consumerSet == null) return null;

            return consumerSet;
        }

        /// <summary>
        /// Retrieves the consumer with the given username and password.
        /// </summary>
        /// <returns>DataSet with the consumer or null if no consumer was found.</returns>
        [WebMethod]
        public eDocumentDataSet GetConsumer(string username, string password)
        {
            eDocumentDataSet.ConsumerRow consumer = new DAL.Consumer().Get(username, password);
            if (consumer == null) return null;

            return (eDocumentDataSet)consumer.Table.DataSet;
        }

        /// <summary>
        /// Retrieves the consumer with the given ConsumerID.
        /// </summary>
        /// <returns>DataSet with the consumer or null if no consumer was found.</returns>
        [WebMethod]
        public eDocumentDataSet GetConsumerByConsumerID(Guid consumerID)
        {
            eDocumentDataSet.ConsumerRow consumer = new DAL.Consumer().GetByConsumerID(consumerID);
            if (consumer == null) return null;

            return (eDocumentDataSet)consumer.Table.DataSet;
        }

        /// <summary>
        /// Retrieves the customer (a Consumer row) with the given identifier.
        /// </summary>
        [WebMethod]
        public eDocumentDataSet GetCustomerByCustomerID(Guid customerID)
        {
            return GetConsumerByConsumerID(customerID);
        }

        #endregion

        #region BelbeVex

        /// <summary>
        /// Retrieves a list of all BelbeVexs the consumer with the given id has eather created or has subscription to.
        /// </summary>
        /// <param name="consumerID">The consumerID of the consumer.</param>
        /// <returns>A list of BelbeVexTemplateListItem.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateListItems(Guid consumerID, bool includeSubTemplates)
        {
            DAL.eDocumentTemplateListItem dal = new DAL.eDocumentTemplateListItem();
            return dal.GetByUploadedByConsumerID(consumerID, includeSubTemplates);
        }

        /// <summary>
        /// Gets a list of all devices used in the system. (Name, OS, Version)
        /// </summary>
        [WebMethod]
        public eDocumentDataSet GetAllDevices()
        {
            DAL.Device dal = new DAL.Device();
            return dal.GetAll();
        }

        /// <summary>
        /// Deletes an BelbevexTemplate if it has no versions and no instances created.
        /// An ArgumenException is thrown if these conditions are not met.
        /// </summary>
        /// <param name="belbeVexTemplateID">ID of an BelbeVextemplate.</param>
        [WebMethod]
        public void DeletevlaRenTemplate(Guid eDocumentTemplateID)
        {
            BLL.eDocumentTemplate dal = new BLL.eDocumentTemplate();
            eDocumentDataSet.eDocumentTemplateRow priroro = dal.GetByEDocumentTemplateID(eDocumentTemplateID);
            if (priroro != null)
            {
                priroro.Delete(); //Let the dal decide what to delete.
                dal.Update((eDocumentDataSet)priroro.Table.DataSet);
            }
        }

        /// <summary>
        /// Gets all BelbeVexTemplates created by the given Consumer.
        /// </summary>
        /// <param name="consumerID">The ID of the Consumer.</param>
        /// <returns>A list of BelbeVexTemplates.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplates(Guid consumerID)
        {
            BLL.eDocumentTemplate dal = new BLL.eDocumentTemplate();
            return dal.Get(consumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetAllEDocumentTemplates()
        {
            BLL.eDocumentTemplate dal = new BLL.eDocumentTemplate();
            return dal.GetAll();
        }

        /// <summary>
        /// Gets the BelbeVexTemplate the given BelbeVexInstance was created from.
        /// </summary>
        /// <param name="belbeVexInstanceID">The ID of the BelbeVexInstance.</param>
        /// <returns>A DataSet with the BelbeVexTemplate, or null if none was found.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            BLL.eDocumentTemplate dal = new BLL.eDocumentTemplate();
            eDocumentDataSet.eDocumentTemplateRow priroro = dal.GetByEDocumentInstanceID(eDocumentInstanceID);
            if (priroro != null)
            {
                return (eDocumentDataSet)priroro.Table.DataSet;
            }

            return null;
        }

        /// <summary>
        /// Gets the template by process.
        /// </summary>
        /// <param name="processID">The process ID.</param>
        /// <returns></returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateByProcessID(Guid processID)
        {
            return new eDocument.Server.DAL.eDocumentTemplate().GetByProcessID(processID);
        }

        /// <summary>
        /// Gets the subscription list item by processID.
        /// </summary>
        /// <param name="processID">The process ID.</param>
        /// <returns></returns>
        [WebMethod]
        public eDocumentDataSet GetSubscriptionListItemByProcessID(Guid processID)
        {
            return new eDocument.Server.DAL.SubscriptionListItem().GetByProcessId(processID);
        }

        /// <summary>
        /// Gets the destination systems by process.
        /// </summary>
        /// <param name="processID">The process ID.</param>
        /// <returns></returns>
        [WebMethod]
        public eDocumentDataSet GetDestinationSystemsByProcess(Guid processID)
        {
            return new eDocument.Server.DAL.DestinationSystem().GetByProcessID(processID);
        }

        /// <summary>
        /// Gets the BelbeVexTemplate by belbeVexTemplateID.
        /// </summary>
        /// <param name="belbeVexTemplateID">The ID of the BelbeVexTemplate.</param>
        /// <returns>A list of BelbeVexTemplates.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            BLL.eDocumentTemplate dal = new BLL.eDocumentTemplate();
            eDocumentDataSet.eDocumentTemplateRow priroro = dal.GetByEDocumentTemplateID(eDocumentTemplateID);
            if (priroro == null) return null;

            return (eDocumentDataSet)priroro.Table.DataSet;
        }

        /// <summary>
        /// Gets the belbeVexTemplateVersion with Current = true, for the given belbeVexTemplateID.
        /// </summary>
        /// <param name="belbeVexTemplateID">The ID of the BelbeVexTemplate.</param>
        /// <returns>A list of BelbeVexTemplateVersions.</returns>
        [WebMethod]
        public eDocumentDataSet GetLatestEDocumentTemplateVersion(Guid eDocumentTemplateID)
        {
            BLL.eDocumentTemplate dal = new BLL.eDocumentTemplate();
            return dal.GetLatestEDocumentTemplateVersion(eDocumentTemplateID);
        }

        /// <summary>
        /// Gets all BelbeVexTemplateVersions created by the given BelbeVexTemplate.
        /// </summary>
        /// <param name="belbeVexTemplateID">The ID of the BelbeVexTemplate.</param>
        /// <returns>A list of BelbeVexTemplateVersions.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateVersionsByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            BLL.eDocumentTemplateVersion dal = new BLL.eDocumentTemplateVersion();
            return dal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        /// <summary>
        /// Gets the binary file for the given belbeVexTemplateVersion.
        /// </summary>
        /// <param name="belbeVexTemplateVersionID">The ID of the EDocumenetTemplateVersion.</param>
        /// <returns>A byte stream representing the binary.</returns>
        [WebMethod]
        public byte[] GetEDocumentTemplateVersionBinary(Guid eDocumentTemplateVersionID)
        {
            BLL.eDocumentTemplateVersion dal = new BLL.eDocumentTemplateVersion();
            return dal.GetBinary(eDocumentTemplateVersionID);
        }

        /// <summary>
        /// Returns a xml structure of an example instance defined in the template.
        /// </summary>
        /// <param name="belbeVexTemplateVersionID">Identifier of a template version</param>
        /// <returns></returns>
        [WebMethod]
        public string GetEDocumentTemplateVersionXmlResponseExample(Guid eDocumentTemplateVersionID)
        {
            BLL.eDocumentTemplateVersion dal = new BLL.eDocumentTemplateVersion();
            return dal.GetXmlResponseExample(eDocumentTemplateVersionID);
        }

        /// <summary>
        /// Gets the current BelbeVexTemplateVersion
        /// </summary>
        /// <param name="belbeVexTemplateID">The ID of the BelbeVexTemplate.</param>
        /// <returns>A list of BelbeVexTemplateVersions.</returns>
        [WebMethod]
        public virtual eDocumentDataSet GetCurrentEDocumentTemplateVersion(Guid eDocumentTemplateID)
        {
            BLL.eDocumentTemplate dal = new BLL.eDocumentTemplate();
            return dal.GetCurrentEDocumentTemplateVersion(eDocumentTemplateID);
        }

        [WebMethod]
        public eDocumentDataSet GetEDocumentViewers(Guid consumerID)
        {
            DAL.eDocumentViewer dal = new DAL.eDocumentViewer();
            return dal.GetByConsumerID(consumerID);
        }
        [WebMethod]
        public eDocumentDataSet GetEDocumentViewerByEDocumentViewerID(Guid eDocumentViewerID)
        {
            DAL.eDocumentViewer dal = new DAL.eDocumentViewer();
            eDocumentDataSet.eDocumentViewerRow priroro = dal.GetByEDocumentViewerID(eDocumentViewerID);
            if (priroro == null) return null;

            return (eDocumentDataSet)priroro.Table.DataSet;
        }

        #endregion

        #region Action

        /// <summary>
        /// Retrieves all actions created by consumer
        /// </summary>
        /// <param name="consumerID">Identifier of the consumer</param>
        /// <returns>DataSet with all actions</returns>
        [WebMethod]
        public eDocumentDataSet GetActions(Guid consumerID)
        {
            BLL.Action action = new BLL.Action();
            return action.GetByConsumerID(consumerID);
        }

        /// <summary>
        /// Retrieves the Action with the given ActionID
        /// </summary>
        /// <param name="actionID">Identifier of the action</param>
        /// <returns>DataSet with action information</returns>
        [WebMethod]
        public eDocumentDataSet GetActionByActionID(Guid actionID)
        {
            BLL.Action action = new BLL.Action();
            return action.GetByActionID(actionID);
        }

        #endregion

        #region Process

        /// <summary>
        /// Retrieves all processes created by the given consumer
        /// </summary>
        /// <param name="consumerID">identifies the consumer</param>
        /// <returns>DataSet containing all processes</returns>
        [WebMethod]
        public eDocumentDataSet GetProcesses(Guid consumerID)
        {
            BLL.Process process = new BLL.Process();
            return process.GetByConsumerID(consumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetProcessListItems(Guid consumerID)
        {
            eDocument.Server.DAL.Process dal = new eDocument.Server.DAL.Process();
            return dal.GetProcessListItemByConsumerID(consumerID);
        }

        [WebMethod]
        public void DeleteProcess(Guid processId)
        {
            eDocument.Server.DAL.Process dal = new eDocument.Server.DAL.Process();
            eDocumentDataSet.ProcessRow p = dal.GetByProcessID(processId);
            if (p == null) throw new ArgumentException("No process with id " + processId);
            p.Delete();
            dal.Update(p.Table.DataSet as eDocumentDataSet);
        }

        /// <summary>
        /// Retrieves the Process with the given ProcessID from the database
        /// </summary>
        /// <param name="processID">Identifier of the process</param>
        /// <returns>A DataSet filled with the process and parameter given processID</returns>
        [WebMethod]
        public eDocumentDataSet GetProcessByProcessID(Guid processID)
        {
            BLL.Process process = new BLL.Process();
            eDocumentDataSet.ProcessRow x = process.GetByProcessID(processID);
            if (x == null) return null;

            return (eDocumentDataSet)x.Table.DataSet;
        }

        /// <summary>
        /// Retrieves all actions with some information connected to a specific process
        /// </summary>
        /// <param name="processID">Identifier of a Process</param>
        /// <returns>Dataset of ProcessActions connected the the given process.</returns>
        [WebMethod]
        public eDocumentDataSet GetProcessActionsByProcessID(Guid processID)
        {
            BLL.ProcessAction processAction = new BLL.ProcessAction();
            return processAction.GetByProcessID(processID);
        }

        [WebMethod]
        public eDocumentDataSet GetProcessOnEDocumentTemplateByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            BLL.ProcessOnEDocumentTemplate processOnEDocumentTemplate = new BLL.ProcessOnEDocumentTemplate();
            return processOnEDocumentTemplate.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        [WebMethod]
        public eDocumentDataSet GetProcessOnSubscriptionBySubscriptionID(Guid subscriptionID)
        {
            BLL.ProcessOnSubscription processOnSubscription = new BLL.ProcessOnSubscription();
            return processOnSubscription.GetBySubscriptionID(subscriptionID);
        }

        [WebMethod]
        public eDocumentDataSet GetPeriodsOnSubscriptionBySubscriptionId(Guid subscriptionId)
        {
            DAL.PeriodOnSubscription dal = new DAL.PeriodOnSubscription();
            eDocumentDataSet periods = dal.GetBySubscriptionId(subscriptionId);
            return periods;
        }

        [WebMethod]
        public eDocumentDataSet GetPeriodOnSubscriptionByPeriodOnSubscriptionId(Guid periodOnSubscriptionId)
        {
            DAL.PeriodOnSubscription dal = new DAL.PeriodOnSubscription();
            eDocumentDataSet.PeriodOnSubscriptionRow item = dal.GetByPeriodOnSubscriptionId(periodOnSubscriptionId);
            if (item != null)
                return (eDocumentDataSet)item.Table.DataSet;
            else
                return null;
        }

        [WebMethod]
        public void DeletePeriodOnSubscription(Guid periodOnSubscriptionID)
        {
            DAL.PeriodOnSubscription dal = new DAL.PeriodOnSubscription();
            dal.Delete(periodOnSubscriptionID);
        }

        #endregion

        #region ActionType

        /// <summary>
        /// Retrieves all the ActionTypes in the database
        /// </summary>
        /// <returns>DataSet containing all action types</returns>
        [WebMethod]
        public eDocumentDataSet GetAllActionTypes()
        {
            DAL.ActionType actionType = new DAL.ActionType();
            return actionType.GetAllActionTypes();
        }

        #endregion

        #region Flow

        [WebMethod]
        public eDocumentDataSet GetAllFlowProcesses()
        {
            eDocument.Server.DAL.Flow.FlowProcess dal = new eDocument.Server.DAL.Flow.FlowProcess();
            return dal.GetAll();
        }

        [WebMethod]
        public eDocumentDataSet GetFlowProcessByFlowProcessID(Guid flowProcessID)
        {
            eDocument.Server.DAL.Flow.FlowProcess dal = new eDocument.Server.DAL.Flow.FlowProcess();
            eDocumentDataSet.FlowProcessRow flowProcess = dal.GetByFlowProcessID(flowProcessID);
            if (flowProcess != null)
            {
                return (eDocumentDataSet)flowProcess.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetFlowProcessesByConsumerID(Guid consumerID)
        {
            eDocument.Server.DAL.Flow.FlowProcess dal = new eDocument.Server.DAL.Flow.FlowProcess();
            return dal.GetByConsumerID(consumerID);
        }

        [WebMethod]
        public void DeleteProcessOnFlowRule(Guid processOnFlowRuleID)
        {
            eDocument.Server.DAL.Flow.ProcessOnFlowRule dal = new eDocument.Server.DAL.Flow.ProcessOnFlowRule();
            eDocumentDataSet ds = dal.GetByProcessOnFlowRuleID(processOnFlowRuleID);
            if (ds.ProcessOnFlowRule != null)
            {
                ds.ProcessOnFlowRule[0].Delete();
                dal.Update(ds);
            }
        }

        [WebMethod]
        public void DeleteFlowStatus(Guid flowStatusID)
        {
            eDocument.Server.DAL.Flow.FlowStatus dal = new eDocument.Server.DAL.Flow.FlowStatus();
            eDocumentDataSet.FlowStatusRow flowStatus = dal.GetByFlowStatusID(flowStatusID);
            eDocumentDataSet ds = (eDocumentDataSet)flowStatus.Table.DataSet;
            if (ds.FlowStatus != null)
            {
                ds.FlowStatus[0].Delete();
                dal.Update(ds);
            }
        }

        [WebMethod]
        public void DeleteFlowEndpoint(Guid flowEndpointID)
        {
            eDocument.Server.DAL.Flow.FlowEndpoint dal = new eDocument.Server.DAL.Flow.FlowEndpoint();
            eDocumentDataSet.FlowEndpointRow flowEndpoint = dal.GetByFlowEndpointID(flowEndpointID);
            eDocumentDataSet ds = (eDocumentDataSet)flowEndpoint.Table.DataSet;
            if (ds.FlowEndpoint != null)
            {
                ds.FlowEndpoint[0].Delete();
                dal.Update(ds);
            }
        }

        [WebMethod]
        public void DeleteFlowRule(Guid flowRuleID)
        {
            eDocument.Server.DAL.Flow.FlowRule dal = new eDocument.Server.DAL.Flow.FlowRule();
            eDocumentDataSet.FlowRuleRow flowRule = dal.GetByFlowRuleID(flowRuleID);
            eDocumentDataSet ds = (eDocumentDataSet)flowRule.Table.DataSet;
            if (ds.FlowRule != null)
            {
                ds.FlowRule[0].Delete();
                dal.Update(ds);
            }
        }

        [WebMethod]
        public eDocumentDataSet GetFlowStatusesByFlowProcessID(Guid flowProcessID)
        {
            eDocument.Server.DAL.Flow.FlowStatus dal = new eDocument.Server.DAL.Flow.FlowStatus();
            eDocumentDataSet ds = dal.GetVIEWByFlowProcessID(flowProcessID);
            ds.Merge(dal.GetByFlowProcessID(flowProcessID));
            return ds;
        }

        [WebMethod]
        public eDocumentDataSet getFlowRulesOnFlowProcessByFlowProcessID(Guid flowProcessID)
        {
            eDocument.Server.DAL.Flow.FlowRuleView dal = new eDocument.Server.DAL.Flow.FlowRuleView();
            return dal.GetByFlowProcessID(flowProcessID);
        }

        [WebMethod]
        public eDocumentDataSet GetFlowStatusByFlowStatusID(Guid flowStatusID)
        {
            eDocument.Server.DAL.Flow.FlowStatus dal = new eDocument.Server.DAL.Flow.FlowStatus();
            eDocumentDataSet.FlowStatusRow flowStatus = dal.GetByFlowStatusID(flowStatusID);
            if (flowStatus != null)
            {
                return (eDocumentDataSet)flowStatus.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetFlowRuleByFlowRuleID(Guid flowRuleID)
        {
            eDocument.Server.DAL.Flow.FlowRule dal = new eDocument.Server.DAL.Flow.FlowRule();
            eDocumentDataSet.FlowRuleRow flowRule = dal.GetByFlowRuleID(flowRuleID);
            if (flowRule != null)
            {
                return (eDocumentDataSet)flowRule.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetFlowEndpointByFlowEndpointID(Guid flowEndpointID)
        {
            eDocument.Server.DAL.Flow.FlowEndpoint dal = new eDocument.Server.DAL.Flow.FlowEndpoint();
            eDocumentDataSet.FlowEndpointRow flowEndpoint = dal.GetByFlowEndpointID(flowEndpointID);
            if (flowEndpoint != null)
            {
                return (eDocumentDataSet)flowEndpoint.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetFlowEndpointsByFlowProcessID(Guid flowProcessID)
        {
            eDocument.Server.DAL.Flow.FlowEndpoint dal = new eDocument.Server.DAL.Flow.FlowEndpoint();
            return dal.GetByFlowProcessID(flowProcessID);
        }

        [WebMethod]
        public eDocumentDataSet GetProcessesOnFlowRuleByFlowRuleID(Guid flowRuleID)
        {
            eDocument.Server.DAL.Flow.ProcessOnFlowRule dal = new eDocument.Server.DAL.Flow.ProcessOnFlowRule();
            return dal.GetViewByFlowRuleID(flowRuleID);
        }

        [WebMethod]
        public eDocumentDataSet GetWorkFlowProcessesByConsumerID(Guid consumerID)
        {
            eDocument.Server.DAL.Flow.FlowProcess dal = new eDocument.Server.DAL.Flow.FlowProcess();
            return dal.GetByConsumerID(consumerID);
        }

        #endregion

        #region DestinationSystem

        [WebMethod]
        public eDocumentDataSet GetDestinationSystemByConsumerID(Guid consumerID)
        {
            return new eDocument.Server.DAL.DestinationSystem().GetByConsumerID(consumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetDestinationSystemByXsl(Guid xslID)
        {
            return new eDocument.Server.DAL.DestinationSystem().GetByXslID(xslID);
        }

        [WebMethod]
        public eDocumentDataSet GetProcessByDestinationSystemID(Guid destinationSystemID)
        {
            return new eDocument.Server.DAL.Process().GetByDestinationSystemID(destinationSystemID);
        }

        [WebMethod]
        public eDocumentDataSet GetXslByDestinationSystemID(Guid destinationSystemID)
        {
            return new eDocument.Server.DAL.Xsl().GetByDestinationSystemID(destinationSystemID);
        }

        [WebMethod]
        public eDocumentDataSet GetXslByTemplateID(Guid templateID)
        {
            return new eDocument.Server.DAL.Xsl().GetByTemplateID(templateID);
        }

        [WebMethod]
        public eDocumentDataSet GetTemplateByXslID(Guid xslID)
        {
            return new eDocument.Server.DAL.eDocumentTemplate().GetByXslID(xslID);
        }

        [WebMethod]
        public void DeleteXslOnTemplate(Guid xslID, Guid templateID)
        {
            new eDocument.Server.DAL.XslOnTemplate().Delete(xslID, templateID);
        }

        [WebMethod]
        public void DeleteXslOnDestinationSystem(Guid xslID, Guid destinationSystemID)
        {
            new eDocument.Server.DAL.XslOnDestinationSystem().Delete(xslID, destinationSystemID);
        }

        [WebMethod]
        public void DeleteProcessOnDestinationSystem(Guid processID, Guid destinationSystemID)
        {
            new eDocument.Server.DAL.ProcessOnDestinationSystem().Delete(processID, destinationSystemID);
        }

        [WebMethod]
        public void DeleteDestinationSystem(Guid destinationSystemID)
        {
            new eDocument.Server.DAL.DestinationSystem().Delete(destinationSystemID);
        }

        #endregion

        #region Xsl
        [WebMethod]
        public eDocumentDataSet GetXsl(Guid consumerID)
        {
            BLL.Xsl bll = new BLL.Xsl();
            return bll.GetByConsumerID(consumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetXslByXslID(Guid xslID)
        {
            BLL.Xsl bll = new BLL.Xsl();
            eDocumentDataSet.XslRow x = bll.GetByXslID(xslID);
            if (x == null)
                return null;
            return (eDocumentDataSet)x.Table.DataSet;
        }

        #endregion

        #region FileSystemDirectory

        /// <summary>
        /// Gets all FileSystemDirectories that should be shown to the consumer with the given ID.
        /// </summary>
        /// <param name="consumerID">The ID of the consumer.</param>
        /// <returns>A DataSet with FileSystemDirectories accompanying the parameters given to the method.</returns>
        [WebMethod]
        public eDocumentDataSet GetFileSystemDirectories(Guid consumerID)
        {
            BLL.FileSystemDirectory fileSystemDirectory = new BLL.FileSystemDirectory();
            return fileSystemDirectory.GetByConsumerID(consumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetFileSystemDirectoryByFileSystemDirectoryID(Guid fileSystemDirectoryID)
        {
            BLL.FileSystemDirectory dal = new BLL.FileSystemDirectory();
            eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectory = dal.GetByFileSystemDirectoryID(fileSystemDirectoryID);
            if (fileSystemDirectory == null) return null;

            return (eDocumentDataSet)fileSystemDirectory.Table.DataSet;
        }

        /// <summary>
        /// Fetch the temporary process folder for a given consumer.
        /// </summary>
        [WebMethod]
        public string GetFileSystemDirectoryFolder(Guid consumerID)
        {
            BLL.FileSystemDirectory fileSystemDirectory = new BLL.FileSystemDirectory();
            return fileSystemDirectory.GetFileSystemDirectoryFolder(consumerID);
        }

        #endregion

        #region ResponseItemType
        #endregion

        #region ActionPropertyAttribute

        #endregion

        #region AbortedProcess

        /// <summary>
        /// Retrieves all aborted processes that is created by the given consumer
        /// </summary>
        /// <param name="consumerID">Identifier of the consumer</param>
        /// <returns>DataSet with a list of aborted processes</returns>
        [WebMethod]
        public eDocumentDataSet GetAbortedProcesses(Guid consumerID)
        {
            DAL.AbortedProcess dal = new DAL.AbortedProcess();
            return dal.GetByConsumerID(consumerID);
        }

        /// <summary>
        /// Retrieves a list of aborted processes initiated by the process with the given identifier
        /// </summary>
        /// <param name="processID">Identifier for the process</param>
        /// <returns>DataSet containing the given process</returns>
        [WebMethod]
        public eDocumentDataSet GetAbortedProcessesByProcessID(Guid processID)
        {
            DAL.AbortedProcess dal = new DAL.AbortedProcess();
            return dal.GetByProcessID(processID);
        }

        /// <summary>
        /// Retrieves the AbortedProcess with the given AbortedProcessID
        /// </summary>
        /// <param name="abortedProcessID">Identifier of the aborted process</param>
        /// <returns>DataSet containing the given AbortedProcess</returns>
        [WebMethod]
        public eDocumentDataSet GetAbortedProcessByAbortedProcessID(Guid abortedProcessID)
        {
            DAL.AbortedProcess dal = new DAL.AbortedProcess();
            eDocumentDataSet.AbortedProcessRow abortedProcess = dal.GetByAbortedProcessID(abortedProcessID);
            if (abortedProcess != null)
            {
                return (eDocumentDataSet)abortedProcess.Table.DataSet;
            }
            return null;
        }

        /// <summary>
        /// Cancles an aborted processes
        /// </summary>
        /// <param name="abortedProcessID">Identifier of aborted process</param>
        [WebMethod]
        public void CancelAbortecProcess(Guid abortedProcessID)
        {
            DAL.AbortedProcess dal = new DAL.AbortedProcess();
            eDocumentDataSet.AbortedProcessRow abortedProcess = dal.GetByAbortedProcessID(abortedProcessID);
            if (abortedProcess == null) return;
            eDocumentDataSet ds = (eDocumentDataSet)abortedProcess.Table.DataSet;
            abortedProcess.Delete();
            dal.Update(ds);
            JiraAppender.Instance.Canceled(abortedProcessID);
        }

        /// <summary>
        /// Retrives a list of all aborted processes alogn with informaiton regarding the document instance and the process that was running.
        /// </summary>
        /// <returns>A DataSet containing the AbortedProcessListItems.</returns>
        [WebMethod]
        public eDocumentDataSet GetAbortedProcessListItems()
        {
            DAL.AbortedProcessListItem dal = new DAL.AbortedProcessListItem();
            return dal.GetAll();
        }

        [WebMethod]
        public eDocumentDataSet GetAbortedProcessListItemsByProcessID(Guid processID, Guid invokerConsumerID)
        {
            DAL.AbortedProcessListItem dal = new DAL.AbortedProcessListItem();
            return dal.GetByProcessID(processID, invokerConsumerID);
        }

        /// <summary>
        /// Retrieves the aborted instances of the given template that the given consumer owns and the invoker consumer started.
        /// </summary>
        [WebMethod]
        public eDocumentDataSet GetAbortedInstanceListItem(Guid eDocumentTemplateID, Guid consumerID, Guid invokerConsumerID)
        {
            DAL.AbortedInstanceListItem dal = new DAL.AbortedInstanceListItem();
            return dal.GetByOwnerConsumerIDInvokerConsumerIDTemplateID(eDocumentTemplateID, invokerConsumerID, consumerID);
        }
        #endregion

        #region ExecutedProcess
        /// <summary>
        /// Get exectedProcessList item by referenceNumber
        /// </summary>
        /// <param name="referenceNumber">Reference number to search for</param>
        /// <returns>Dataset containing exectedProcesses with the given referenceNr</returns>
        [WebMethod]
        public eDocumentDataSet GetExecutedProcessListItemsByReferenceNumber(string referenceNumber)
        {
            BLL.ExecutedProcessListItem dal = new BLL.ExecutedProcessListItem();
            return dal.GetByReferenceNumber(referenceNumber);
        }

        #endregion

        #region InstanceWithNoExecutedProcess

        /// <summary>
        /// Retrieves all instances with no executed process that should be able to do again for some reason
        /// </summary>
        /// <returns>DataSet containing all instnaces with no exceuted processes</returns>
        [WebMethod]
        public eDocumentDataSet GetAllInstanceWithNoExecutedProcessListItems()
        {
            DAL.InstanceWithNoExecutedProcessListItem dal = new DAL.InstanceWithNoExecutedProcessListItem();
            return dal.GetAll();
        }

        #endregion

        #region BelbeVexInstance

        /// <summary>
        /// Deletes an BelbevexInstance.
        /// </summary>
        /// <param name="belbeVexInstanceID">ID of an BelbeVextemplate.</param>
        [WebMethod]
        public void DeletevlaRenInstanceByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            try
            {
                eDocument.Server.BLL.eDocumentInstance dal = new eDocument.Server.BLL.eDocumentInstance();
                dal.Delete(eDocumentInstanceID);
            }
            catch (Exception ex)
            {
                log.Error("Error in DeletevlaRenInstanceByBelbeVexInstanceID(): " + ex.Message, ex);
                throw ex;
            }
        }


        [WebMethod]
        /// <summary>
        /// Gets the priroro instanceID based on its referenceNumber
        /// </summary>
        /// <param name="referenceNumber">ref number to serach for</param>
        /// <returns>Returns a PriroRoInstance ID with the given referencenumber, but if it don't exist Guid.Empty is returned. </returns>
        public Guid GetEDocumentInstanceIDByReferenceNumber(string referenceNumber)
        {
            try
            {
                eDocument.Server.BLL.eDocumentInstance dal = new eDocument.Server.BLL.eDocumentInstance();
                eDocumentDataSet.eDocumentInstanceRow row = dal.GetByReferenceNumber(referenceNumber);
                if (row != null)
                {
                    return row.eDocumentInstanceID;
                }
                else
                {
                    return Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                log.Error("Error in GetBelbeVexInstanceIDByReferenceNumber(): " + ex.Message, ex);
                throw ex;
            }
        }
        #endregion

        #region MailAddress

        [WebMethod]
        public eDocumentDataSet GetMailAdresses(Guid consumerID)
        {
            BLL.MailAddress bll = new BLL.MailAddress();
            return bll.GetByConsumerID(consumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetMailAddressByMailAddressID(Guid mailAddressID)
        {
            BLL.MailAddress bll = new BLL.MailAddress();
            eDocumentDataSet.MailAddressRow x = bll.GetByMailAddressID(mailAddressID);
            if (x == null)
                return null;
            return (eDocumentDataSet)x.Table.DataSet;
        }
        #endregion

        #region MailDistributionList

        [WebMethod]
        public eDocumentDataSet GetMailDistributionLists(Guid consumerID)
        {
            BLL.MailDistributionListService bll = new BLL.MailDistributionListService();
            return bll.GetByConsumerID(consumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetMailDistributionListByMailDistributionListID(Guid mailDistributionListID)
        {
            BLL.MailDistributionListService bll = new BLL.MailDistributionListService();
            eDocumentDataSet.MailDistributionListRow x = bll.GetByMailDistributionListID(mailDistributionListID);
            if (x == null)
                return null;
            return (eDocumentDataSet)x.Table.DataSet;
        }
        #endregion

        #region MailAddressOnMailDistributionList

        [WebMethod]
        public eDocumentDataSet GetMailAddressOnMailDistributionListByMailDistributionListID(Guid mailDistributionListID)
        {
            BLL.MailAddressOnMailDistributionList bll = new BLL.MailAddressOnMailDistributionList();
            return bll.GetByMailDistributionListID(mailDistributionListID);
        }
        #endregion

        #region MimelioBlankett

        [WebMethod]
        public eDocumentDataSet GetMimelioBlanketter(Guid consumerID)
        {
            BLL.MimelioBlankett bll = new BLL.MimelioBlankett();
            return bll.GetByConsumerID(consumerID);
        }

        [WebMethod]
        public byte[] GetMimelioBlankettXft(Guid mimelioBlankettID)
        {
            BLL.MimelioBlankett bll = new BLL.MimelioBlankett();
            return bll.GetMimelioBlankettXft(mimelioBlankettID);
        }

        [WebMethod]
        public eDocumentDataSet GetMimelioBlankettByMimelioBlankettID(Guid mimelioBlankettID)
        {
            BLL.MimelioBlankett bll = new BLL.MimelioBlankett();
            eDocumentDataSet.MimelioBlankettRow x = bll.GetByMimelioBlankettID(mimelioBlankettID);
            if (x == null)
                return null;
            return (eDocumentDataSet)x.Table.DataSet;
        }

        #endregion

        #region SubscriptionListItem

        /// <summary>
        /// Retrieves a list of subscriptions a given consumer has created
        /// </summary>
        /// <param name="consumerID">ID of the given consumer</param>
        /// <returns></returns>
        [WebMethod]
        public eDocumentDataSet GetSubscriptionListItemsCreatedByConsumer(Guid consumerID)
        {
            BLL.SubscriptionListItem bll = new BLL.SubscriptionListItem();
            return bll.GetByConsumerID(consumerID);
        }

        /// <summary>
        /// Retrieves all subscriptions a given consumer has subscribed to 
        /// </summary>
        /// <param name="consumerID">ID of the given consumer</param>
        /// <returns>A list of subscriptions the given consumer have subscribed to</returns>
        [WebMethod]
        public eDocumentDataSet GetSubscriptionListItemsSubscribedByConsumer(Guid consumerID)
        {
            BLL.SubscriptionListItem bll = new BLL.SubscriptionListItem();
            return bll.GetBySubscribedByConsumerID(consumerID);
        }

        /// <summary>
        /// Get subscriptionListItems by templateID
        /// </summary>
        /// <param name="templateId">TemplateId to search by</param>
        /// <returns>Dataset with subscription created based on the give templateId</returns>
        [WebMethod]
        public eDocumentDataSet GetSubscriptionListItemsByTemplate(Guid templateId)
        {
            DAL.SubscriptionListItem dal = new DAL.SubscriptionListItem();
            return dal.GetByTemplateID(templateId);
        }
        #endregion

        #region Subscription

        /// <summary>
        /// Retrieves the subscription with the given SubscriptionID
        /// </summary>
        /// <param name="subscriptionID">Identifier of the given subscription</param>
        /// <returns>A DataSet containing the given subscription</returns>
        [WebMethod]
        public eDocumentDataSet GetSubscriptionBySubscriptionID(Guid subscriptionID)
        {
            BLL.Subscription bll = new BLL.Subscription();
            eDocumentDataSet.SubscriptionRow x = bll.GetBySubscriptionID(subscriptionID);
            if (x == null)
                return null;
            return (eDocumentDataSet)x.Table.DataSet;
        }

        /// <summary>
        /// Deletes a subscription.
        /// </summary>
        /// <param name="subscriptionID">Id of a subscription to delete.</param>
        [WebMethod]
        public void DeleteSubscription(Guid subscriptionID)
        {
            BLL.Subscription dal = new BLL.Subscription();
            eDocumentDataSet.SubscriptionRow s = dal.GetBySubscriptionID(subscriptionID);
            if (s != null)
            {
                s.Delete();
                dal.Update((eDocumentDataSet)s.Table.DataSet);
            }
        }

        #endregion

        #region PkiMethod

        /// <summary>
        /// Retrieves all PKI methods
        /// </summary>
        /// <returns>A DataSet that contains all PKI methods in the database</returns>
        [WebMethod]
        public eDocumentDataSet GetAllPkiMethods()
        {
            eDocument.Server.DAL.PkiMethod dal = new eDocument.Server.DAL.PkiMethod();
            return dal.GetAll();
        }

        #endregion

        #region PkiMethodOnBelbeVexTemplate

        /// <summary>
        /// Retrieves all PKI methods that is related to a given template
        /// </summary>
        /// <param name="belbeVexTemplateID">The template ID</param>
        /// <returns>A list of PKIMethods related to the template with the given belbeVexTemplateID</returns>
        [WebMethod]
        public eDocumentDataSet GetPkiMethodOnEDocumentTemplateByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            eDocument.Server.DAL.PkiMethodOnEDocumentTemplate dal = new eDocument.Server.DAL.PkiMethodOnEDocumentTemplate();
            return dal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        #endregion

        #region PkiMethodOnSubscription

        /// <summary>
        /// Retrieves a list of PKI methods related to the given subscription
        /// </summary>
        /// <param name="subscriptionID">The subscription ID</param>
        /// <returns>A list of PKIMethods creted for the given subscription</returns>
        [WebMethod]
        public eDocumentDataSet GetPkiMethodOnSubscriptionBySubscriptionID(Guid subscriptionID)
        {
            eDocument.Server.DAL.PkiMethodOnSubscription dal = new eDocument.Server.DAL.PkiMethodOnSubscription();
            return dal.GetBySubscriptionID(subscriptionID);
        }

        #endregion

        #region BelbeVexTemplateCategory

        /// <summary>
        /// Retrives a list of BelbeVexTemplateCategories created by the consumer with the given id.
        /// </summary>
        /// <param name="consumerID">The identifier of the consumer.</param>
        /// <returns>A DataSet filled with BelbeVexTemplateCategories rows.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateCategories(Guid consumerID)
        {
            BLL.eDocumentTemplateCategory dal = new BLL.eDocumentTemplateCategory();
            return dal.GetByConsumerID(consumerID, false);
        }

        /// <summary>
        /// Gets the BelbeVexTemplateCategory with the given belbeVexTemplateCategoryID from the database.
        /// </summary>
        /// <param name="belbeVexTemplateCategoryID">The identifier of the requested BelbeVexTemplateCategory</param>
        /// <returns>A dataset containing the BelbeVexTemplateCategory or null if no category was found.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateCategoryByEDocumentTemplateCategoryID(Guid eDocumentTemplateCategoryID)
        {
            BLL.eDocumentTemplateCategory dal = new BLL.eDocumentTemplateCategory();
            eDocumentDataSet.eDocumentTemplateCategoryRow eDocumentTemplateCategory = dal.GetByEDocumentTemplateCategoryID(eDocumentTemplateCategoryID);
            if (eDocumentTemplateCategory != null)
            {
                return (eDocumentDataSet)eDocumentTemplateCategory.Table.DataSet;
            }
            return null;
        }
        #endregion

        #region ConsumerOnBelbeVexTemplateCategory

        [WebMethod]
        public eDocumentDataSet GetConsumerOnEDocumentTemplateCategoryListItem(Guid createdByConsumerID)
        {
            DAL.ConsumerOnEDocumentTemplateCategoryListItem dal = new DAL.ConsumerOnEDocumentTemplateCategoryListItem();
            return dal.GetByCreatedByConsumerID(createdByConsumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetConsumerOnEDocumentTemplateCategory(Guid createdByConsumerID)
        {
            DAL.ConsumerOnEDocumentTemplateCategory dal = new DAL.ConsumerOnEDocumentTemplateCategory();
            return dal.GetByCreatedByConsumerID(createdByConsumerID);
        }

        [WebMethod]
        public eDocumentDataSet GetConsumerOnEDocumentCategoryByConsumerOnEDocumentTemplateCategoryID(Guid consumerOnEDocumentTemplateCategoryID)
        {
            DAL.ConsumerOnEDocumentTemplateCategory dal = new DAL.ConsumerOnEDocumentTemplateCategory();
            eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow consumerOnEDocumentTemplateCategory = dal.GetByConsumerOnEDocumentTemplateCategoryID(consumerOnEDocumentTemplateCategoryID);
            if (consumerOnEDocumentTemplateCategory != null)
            {
                return (eDocumentDataSet)consumerOnEDocumentTemplateCategory.Table.DataSet;
            }
            return null;
        }
        #endregion

        #region BelbeVexTemplateOnBelbeVexTemplateCategory

        /// <summary>
        /// Retrieves all BelbeVexTemplateOnBelbeVexTemplateCategories related to the given BelbeVexTemplate.
        /// </summary>
        /// <param name="belbeVexTemplateID">The belbeVexTemplateID.</param>
        /// <returns>A list of BelbeVexTemplateOnBelbeVexTemplateCategories.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateOnEDocumentTemplateCategoryByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            BLL.eDocumentTemplateOnEDocumentTemplateCategory dal = new BLL.eDocumentTemplateOnEDocumentTemplateCategory();
            return dal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        /// <summary>
        /// Retrieves all BelbeVexTemplateOnBelbeVexTemplateCategories related to the given BelbeVexTemplateCategory.
        /// </summary>
        /// <param name="belbeVexTemplateCategoryID">The belbeVexTemplateCategoryID.</param>
        /// <returns>A list of BelbeVexTemplateOnBelbeVexTemplateCategories.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateOnEDocumentTemplateCategoryByEDocumentTemplateCategoryID(Guid eDocumentTemplateCategoryID)
        {
            BLL.eDocumentTemplateOnEDocumentTemplateCategory dal = new BLL.eDocumentTemplateOnEDocumentTemplateCategory();
            return dal.GetByEDocumentTemplateCategoryID(eDocumentTemplateCategoryID);
        }
        #endregion

        #region BelbeVexTemplateSubmittedInstanceCountListItem

        /// <summary>
        /// Retrieves all BelbeVexTemplateSubmittedInstanceCountListItems the consumer has created.
        /// </summary>
        /// <param name="consumerID">The identifier of the consumer.</param>
        /// <returns>A list of BelbeVexTemplateSubmittedInstanceCountListItems.</returns>
        [WebMethod]
        public eDocumentDataSet GetEDocumentTemplateSubmittedInstanceCountListItem(Guid consumerID)
        {
            DAL.eDocumentTemplateSubmittedInstanceCountListItem dal = new DAL.eDocumentTemplateSubmittedInstanceCountListItem();
            return dal.GetByConsumerID(consumerID);
        }

        /// <summary>
        /// Gets the submitted instance list item by priroro template ID.
        /// </summary>
        /// <param name="belbeVexTemplateID">The priroro template ID.</param>
        /// <returns>DataSet containing the selected priroRoTemplate</returns>
        [WebMethod]
        public eDocumentDataSet GetSubmittedEDocumentInstanceListItemByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            eDocument.Server.DAL.SubmittedEDocumentInstanceListItem dal = new eDocument.Server.DAL.SubmittedEDocumentInstanceListItem();
            return dal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        [WebMethod]
        public string GetServerUrl()
        {
            HttpRequest request = HttpContext.Current.Request;
            string port = "";
            if (request.Url.Port != 80)
            {
                port = ":" + request.Url.Port.ToString();
            }
            string serverurl = request.Url.Scheme + "://" + request.Url.Host + port + "/" + request.ApplicationPath;

            return serverurl;
        }

        [WebMethod]
        public eDocumentDataSet GetSubmittedEDocumentTemplateVersionListItemByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            eDocument.Server.DAL.SubmittedEDocumentTemplateVersionListItem dal = new eDocument.Server.DAL.SubmittedEDocumentTemplateVersionListItem();
            return dal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        #endregion

        #region BelbeVexInstance

        [WebMethod]
        public eDocumentDataSet GetEDocumentInstanceByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            BLL.eDocumentInstance dal = new BLL.eDocumentInstance();
            eDocumentDataSet.eDocumentInstanceRow x = dal.GetByEDocumentInstanceID(eDocumentInstanceID);
            if (x == null)
                return null;
            return (eDocumentDataSet)x.Table.DataSet;
        }

        /// <summary>
        /// The friendly PDF of the instance, made for the consumer that submitted it; null when no instance has the given ID.
        /// </summary>
        [WebMethod]
        public byte[] GetEDocumentInstanceFriendlyPdfResponseAsBinary(Guid eDocumentInstanceID)
        {
            eDocumentDataSet.eDocumentInstanceRow instance = new BLL.eDocumentInstance().GetByEDocumentInstanceID(eDocumentInstanceID);
            if (instance == null) return null;
            var model = new DAL.CoreModelRepository().GetCoreModelAsObject(eDocumentInstanceID, ApplyTasks.CommittedOnly);
            return ScopedServiceLocator.Resolve<BLL.FriendlyPdfResponse>().GetFriendlyPdfResponseAsBinary(model, instance.SubmittedByConsumerID, null);
        }
        
        /// <summary>
        /// Get aggregated xml response as a string
        /// </summary>
        /// <param name="belbeVexTemplateVersionID">ID of an BelbeVexTemplateVersion</param>
        /// <returns>Aggregated xml response as a string</returns>
        [WebMethod]
        [Obsolete("No longer supported", true)]
        public string GetAggregatedXmlResponseAsString(Guid eDocumentTemplateVersionID)
        {
            XmlAggregator xann = new XmlAggregator();
            return xann.AggregatevlaRenTemplateVersionAsString(eDocumentTemplateVersionID);
        }

        /// <summary>
        /// Get aggregated flat xml response as a string
        /// </summary>
        /// <param name="belbeVexTemplateVersionID">ID of an BelbeVexTemplateVersion</param>
        /// <returns>Aggregated flat xml response as a string</returns>
        [WebMethod]
        [Obsolete("No longer supported", true)]
        public string GetAggregatedFlatXmlResponseAsString(Guid eDocumentTemplateVersionID)
        {
            XmlAggregator xann = new XmlAggregator();
            return xann.AggregatevlaRenTemplateVersionFlatAsString(eDocumentTemplateVersionID);
        }

        /// <summary>
        /// Get aggregated xsd as a string
        /// </summary>
        /// <param name="belbeVexTemplateVersionID">ID of an BelbeVexTemplateVersion</param>
        /// <returns>Aggregated xsd as a string</returns>
        [WebMethod]
        [Obsolete("No longer supported", true)]
        public string GetAggregatedXSDAsString(Guid eDocumentTemplateVersionID)
        {
            XmlAggregator xann = new XmlAggregator();
            return xann.GetAggregatedDocumentXSDefinitionAsString(eDocumentTemplateVersionID);
        }

        /// <summary>
        /// Gets an BelbeVexInstance created from the given Process identifier
        /// </summary>
        /// <param name="belbeVexInstanceID">Instance ID</param>
        /// <returns>DataSet with BelbeVexInstance created from the given Process</returns>
        [WebMethod]
        public eDocumentDataSet GetExecutedProcessByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            DAL.ExecutedProcess dal = new DAL.ExecutedProcess();
            return dal.GetByEDocumentInstanceID(eDocumentInstanceID);
        }

        #endregion

        #region ZipCode

        /// <summary>
        /// Updates the ZipCodes.
        /// </summary>
        /// <param name="consumerID">Not used</param>
        [WebMethod]
        public void UpdateZipCodes(Guid consumerID)
        {
            using (var scope = ServiceUtil.ServiceLocator.BeginLifetimeScope())
                scope.Resolve<ZipCodeService>().UpdateZipCodes();
        }

        #endregion

        /// <summary>
        /// Scans all templates and reads culture resources from the priroro file.. should be run 
        /// once when updating from a systemversion without support for Multilanguage.
        /// </summary>
        /// <param name="consumerID">Identifier of an existing consumer</param>
        [WebMethod]
        public string ReadResources(Guid consumerID)
        {
            try
            {
                eDocumentDataSet.ConsumerRow consumer = new DAL.Consumer().GetByConsumerID(consumerID);
                if (consumer == null) throw new Exception("no consumer with given id");

                eDocumentDataSet edcs = new DAL.eDocumentTemplate().GetAll();
                StringBuilder results = new StringBuilder();

                foreach (eDocumentDataSet.eDocumentTemplateRow template in edcs.eDocumentTemplate)
                {
                    try
                    {
                        SetCultures(template);
                    }
                    catch (Exception x)
                    {
                        results.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}<td/></tr>", template.ShortName, template.Name, x.GetAllMessages());
                        log.Error(x.Message, x);
                    }
                }

                new DAL.eDocumentTemplate().Update(edcs);
                return results.ToString();
            }
            catch (Exception e)
            {
                log.Error("Error in ReadResources", e);
                throw;
            }
        }

        internal static void SetCultures(eDocumentDataSet.eDocumentTemplateRow template)
        {
            //extracting resource information
            List<CultureInfo> cultures = new ResourceRepository().GetSupportedCultures(
                ConfigurationSettings.Instance.ResourceFolder,
                String.Format("{0}#{1}", template.eDocumentTemplateID, template.CurrentEDocumentTemplateVersionID)).ConvertAll<CultureInfo>(input =>
                new CultureInfo(input));

            //set supported cultures on template
            if (cultures.Count != 0)
            {
                template.AvailableCultures = String.Join(",", cultures.Select(resource => resource.Name));
            }

            byte[] xmlBinary = new BLL.eDocumentTemplateVersion().GetBinary(template.CurrentEDocumentTemplateVersionID);
            if (xmlBinary == null) throw new Exception("Fant ikke priroro fil på filsystemet.");
            template.DefaultCulture = eDocument.DOM.BinaryDeserializer.Deserialize(xmlBinary).DefaultCulture.Name;
        }

        [WebMethod]
        public eDocumentDataSet GetEnhetsregisteretConsumerByConsumerID(Guid consumerID)
        {
            DAL.EnhetsregisteretConsumer dal = new DAL.EnhetsregisteretConsumer();
            eDocumentDataSet.EnhetsregisteretConsumerRow ec = dal.GetByConsumerID(consumerID);
            if (ec != null)
            {
                return (eDocumentDataSet)ec.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetOppadConsumerByConsumerID(Guid consumerID)
        {
            DAL.OppadConsumer dal = new DAL.OppadConsumer();
            var row = dal.GetByConsumerID(consumerID);
            return row?.Table.DataSet as eDocumentDataSet;
        }

        [WebMethod]
        public eDocumentDataSet GetFtpConsumerByConsumerID(Guid consumerID)
        {
            DAL.FtpConsumer dal = new DAL.FtpConsumer();
            var ec = dal.GetByConsumerID(consumerID);
            if (ec != null)
                return (eDocumentDataSet)ec.Table.DataSet;
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetDsfConsumerByConsumerID(Guid consumerID)
        {
            DAL.DsfConsumer dal = new DAL.DsfConsumer();
            eDocumentDataSet.DsfConsumerRow dc = dal.GetByConsumerID(consumerID);
            if (dc != null)
            {
                return (eDocumentDataSet)dc.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetIsiConsumerByConsumerID(Guid consumerID)
        {
            DAL.IsiConsumer dal = new DAL.IsiConsumer();
            eDocumentDataSet.IsiConsumerRow dc = dal.GetByConsumerID(consumerID);
            if (dc != null)
            {
                return (eDocumentDataSet)dc.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetResponseItemTypeOnActionListItemByActionID(Guid actionID)
        {
            DAL.ResponseItemTypeOnActionListItem dal = new DAL.ResponseItemTypeOnActionListItem();
            return dal.GetByActionID(actionID);
        }

        [WebMethod]
        public eDocumentDataSet GetReadMoreOnEDocumentTemplateListItemByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            DAL.ReadMoreOnEDocumentTemplateListItem dal = new DAL.ReadMoreOnEDocumentTemplateListItem();
            return dal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        [WebMethod]
        public eDocumentDataSet GetReadMoreOnSubscriptionListItemBySubscriptionID(Guid subscriptionID)
        {
            DAL.ReadMoreOnSubscriptionListItem dal = new DAL.ReadMoreOnSubscriptionListItem();
            return dal.GetBySubscriptionID(subscriptionID);
        }

        [WebMethod]
        public eDocumentDataSet GetReadMoreByReadMoreID(Guid readMoreID)
        {
            DAL.ReadMore dal = new DAL.ReadMore();
            eDocumentDataSet.ReadMoreRow rm = dal.GetByReadMoreID(readMoreID);
            if (rm != null)
            {
                return (eDocumentDataSet)rm.Table.DataSet;
            }
            return null;
        }

        [WebMethod]
        public eDocumentDataSet GetReadMoreOnEDocumentTemplateByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            DAL.ReadMoreOnEDocumentTemplate dal = new DAL.ReadMoreOnEDocumentTemplate();
            return dal.GetByEDocumentTemplateID(eDocumentTemplateID);
        }

        [WebMethod]
        public void Update(eDocumentDataSet ds)
        {
            try
            {
                DAL.Administrator dalAdministrator = new DAL.Administrator();
                BLL.eDocumentTemplate dalEDocumentTemplate = new BLL.eDocumentTemplate();
                BLL.eDocumentTemplateVersion dalEDocumentTemplateVersion = new BLL.eDocumentTemplateVersion();
                DAL.eDocumentViewer dalEDocumentViewer = new DAL.eDocumentViewer();
                BLL.Xsl dalXsl = new BLL.Xsl();
                BLL.Action dalAction = new BLL.Action();
                BLL.ParameterOnAction dalParameterOnAction = new BLL.ParameterOnAction();
                BLL.ResponseItemTypeOnAction dalResponseItemTypeOnAction = new BLL.ResponseItemTypeOnAction();
                BLL.FileSystemDirectory dalFileSystemDirectory = new BLL.FileSystemDirectory();
                BLL.Process dalProcess = new BLL.Process();
                BLL.ProcessAction dalProcessAction = new BLL.ProcessAction();
                BLL.ProcessOnEDocumentTemplate dalProcessOnEDocumentTemplate = new BLL.ProcessOnEDocumentTemplate();
                BLL.MailAddress dalMailAddress = new BLL.MailAddress();
                BLL.MailDistributionListService dalMailDistributionList = new BLL.MailDistributionListService();
                BLL.MailAddressOnMailDistributionList dalMailAddressOnMailDistributionList = new BLL.MailAddressOnMailDistributionList();
                BLL.MimelioBlankett dalMimelioBlankett = new BLL.MimelioBlankett();
                BLL.Subscription dalSubscription = new BLL.Subscription();
                BLL.Consumer dalConsumer = new BLL.Consumer();
                BLL.ProcessOnSubscription dalProcessOnSubscription = new BLL.ProcessOnSubscription();
                BLL.PeriodOnSubscription dalPeriodOnSubscription = new BLL.PeriodOnSubscription();
                DAL.AbortedProcess dalAbortedProcess = new DAL.AbortedProcess();
                DAL.PkiMethodOnEDocumentTemplate dalPkiMethodOnEDocumentTemplate = new DAL.PkiMethodOnEDocumentTemplate();
                DAL.PkiMethodOnSubscription dalPkiMethodOnSubscription = new DAL.PkiMethodOnSubscription();
                BLL.eDocumentTemplateCategory dalEDocumentTemplateCategory = new BLL.eDocumentTemplateCategory();
                BLL.eDocumentTemplateOnEDocumentTemplateCategory dalEDocumentTemplateOnEDocumentTemplateCategory = new BLL.eDocumentTemplateOnEDocumentTemplateCategory();
                DAL.EnhetsregisteretConsumer dalEnhetsregisteretConsumer = new DAL.EnhetsregisteretConsumer();
                DAL.ConsumerOnEDocumentTemplateCategory dalConsumerOnEDocumentTemplateCategory = new DAL.ConsumerOnEDocumentTemplateCategory();
                DAL.ReadMore dalReadMore = new DAL.ReadMore();
                DAL.ReadMoreOnEDocumentTemplate dalReadMoreOnEDocumentTemplate = new DAL.ReadMoreOnEDocumentTemplate();
                DAL.ReadMoreOnSubscription dalReadMoreOnSubscription = new DAL.ReadMoreOnSubscription();
                DAL.DsfConsumer dalDsfConsumer = new DAL.DsfConsumer();
                DAL.IsiConsumer dalIsiConsumer = new DAL.IsiConsumer();
                eDocument.Server.DAL.Flow.FlowProcess dalFlowProcess = new eDocument.Server.DAL.Flow.FlowProcess();
                eDocument.Server.DAL.Flow.FlowStatus dalFlowStatus = new eDocument.Server.DAL.Flow.FlowStatus();
                eDocument.Server.DAL.Flow.FlowEndpoint dalFlowEndpoint = new eDocument.Server.DAL.Flow.FlowEndpoint();
                eDocument.Server.DAL.Flow.FlowRule dalFlowRule = new eDocument.Server.DAL.Flow.FlowRule();
                eDocument.Server.DAL.Flow.ProcessOnFlowRule dalProcessOnFlowRule = new eDocument.Server.DAL.Flow.ProcessOnFlowRule();
                eDocument.Server.DAL.SystemdefinedMailAddress dalSystemdefinedMailAddress = new eDocument.Server.DAL.SystemdefinedMailAddress();

                //Resolve foreign keys by name
                dalXsl.CheckParameterValueReference(ds);
                dalFileSystemDirectory.CheckParameterValueReference(ds);
                dalMailAddress.CheckParameterValueReference(ds);
                dalMailDistributionList.CheckParameterValueReference(ds);

                dalAdministrator.Update(ds);
                dalEDocumentTemplate.Update(ds);
                dalEDocumentTemplateVersion.Update(ds);
                dalEDocumentViewer.Update(ds);
                dalXsl.Update(ds);
                dalAction.Update(ds);
                dalParameterOnAction.Update(ds);
                dalResponseItemTypeOnAction.Update(ds);
                dalFileSystemDirectory.Update(ds);
                dalProcess.Update(ds);
                dalProcessAction.Update(ds);
                dalProcessOnEDocumentTemplate.Update(ds);
                dalMimelioBlankett.Update(ds);
                dalSubscription.Update(ds);
                dalConsumer.Update(ds);
                dalMailAddress.Update(ds);
                dalSystemdefinedMailAddress.Update(ds);
                dalMailDistributionList.Update(ds);
                dalMailAddressOnMailDistributionList.Update(ds);
                dalProcessOnSubscription.Update(ds);
                dalPeriodOnSubscription.Update(ds);
                dalAbortedProcess.Update(ds);
                dalPkiMethodOnEDocumentTemplate.Update(ds);
                dalPkiMethodOnSubscription.Update(ds);
                dalEDocumentTemplateCategory.Update(ds);
                dalEDocumentTemplateOnEDocumentTemplateCategory.Update(ds);
                dalEnhetsregisteretConsumer.Update(ds);
                dalConsumerOnEDocumentTemplateCategory.Update(ds);
                dalReadMore.Update(ds);
                dalReadMoreOnEDocumentTemplate.Update(ds);
                dalReadMoreOnSubscription.Update(ds);
                dalDsfConsumer.Update(ds);
                dalIsiConsumer.Update(ds);
                dalFlowProcess.Update(ds);
                dalFlowStatus.Update(ds);
                dalFlowEndpoint.Update(ds);
                dalFlowRule.Update(ds);
                dalProcessOnFlowRule.Update(ds);
                var consumerDeleteProfiles = new DAL.ConsumerDeleteProfile();
                consumerDeleteProfiles.Update(ds);

                var oppadConsumers = new DAL.OppadConsumer();
                oppadConsumers.Update(ds);

                var ftpConsumers = new DAL.FtpConsumer();
                ftpConsumers.Update(ds);

                var destinationSystems = new DAL.DestinationSystem();
                destinationSystems.Update(ds);

                var processOnDestinationSystems = new DAL.ProcessOnDestinationSystem();
                processOnDestinationSystems.Update(ds);

                var xslOnDestinationSystems = new DAL.XslOnDestinationSystem();
                xslOnDestinationSystems.Update(ds);

                var xslOnTemplates = new DAL.XslOnTemplate();
                xslOnTemplates.Update(ds);

                //Device
                var device = new DAL.Device();
                device.Update(ds);
            }

            catch (Exception exception)
            {
                log.Error(exception.Message, exception);
                throw;
            }
        }
        /// <summary>
        /// Search methodfor edocinstances visible in a consumer's instancearchive
        /// </summary>
        /// <param name="request">The search params</param>
        /// <returns></returns>
        [WebMethod]
        public SearchInstanceResult SearchInstance(SearchInstanceRequest request)
        {
            try
            {
                BLL.SearchInstance dal = new BLL.SearchInstance();
                SearchInstanceResult result = dal.Search(request);
                return result;
            }
            catch (Exception exception)
            {
                string sql = string.Empty;
                if (request != null)
                {
                    sql = request.GetSqlStatement();
                }
                log.Error("Error in SearchInstance(): " + exception.Message + " Sql = " + sql, exception);
                throw;
            }
        }
        /// <summary>
        /// Searches for edocinstances based on words found in documents
        /// </summary>
        /// <param name="searchWords"></param>
        /// <returns></returns>
        [WebMethod]
        public SearchResult[] SearchInstanceContent(SearchWord[] searchWords)
        {
            try
            {
                IndexHandler ih = new IndexHandler();
                var result = ih.Search(searchWords);
                return result;
            }
            catch (Exception exception)
            {
                log.Error("Error in SearchInstanceContent(): " + exception.Message, exception);
                throw;
            }
        }



        private static void LogResponse(Request request, IResponse response)
        {
            if (!response.IsSuccess)
            {
                if (request != null)
                {
                    log.Error($"[RID={request.RequestID}] [ERR={response.ErrorCode}] [MSG={response.Message}] [REQUEST={request.ToString()}]");
                }
                else
                {
                    log.Error($"[RID=NULL] [ERR={response.ErrorCode}] [MSG={response.Message}] [REQUEST=NULL]");
                }
            }
        }


        /// <summary>
        /// Retrieves the ConsumerDeleteProfile for a given consumer
        /// </summary>
        /// <param name="consumerID">ID of given consumer</param>
        /// <returns>DataSet containing the consumerdeleteprofile for the given consumer</returns>
        [WebMethod]
        public eDocumentDataSet GetConsumerDeleteProfileByCreatedByConsumerID(Guid consumerID)
        {
            DAL.ConsumerDeleteProfile dal = new DAL.ConsumerDeleteProfile();
            eDocumentDataSet.ConsumerDeleteProfileRow cdp = dal.GetByConsumerID(consumerID);

            if (cdp != null)
            {
                return cdp.Table.DataSet as eDocumentDataSet;
            }

            return null;
        }

        /// <summary>
        /// Retrievs a listview of ConsumerDeleteProfile for a given consumer
        /// </summary>
        /// <param name="consumerID">ID of given consumer</param>
        /// <returns>DataSet containing the consumerdeleteprofile for the given consumer</returns>
        [WebMethod]
        public eDocumentDataSet GetConsumerDeleteProfileListItemByCreatedByConsumerID(Guid consumerID)
        {
            DAL.ConsumerDeleteProfile dal = new DAL.ConsumerDeleteProfile();
            return dal.GetListItemByCreatedByConsumerID(consumerID);
        }

        [WebMethod]
        public bool IsNewInstallation()
        {
            eDocumentDataSet cds = new DAL.Consumer().GetAll();
            return cds == null || cds.Consumer == null || cds.Consumer.Count == 0;
        }

        [WebMethod]
        public eDocumentDataSet GetByParentTemplateId(Guid parentTemplateId)
        {
            DAL.SubTemplate dal = new DAL.SubTemplate();

            eDocumentDataSet temp = dal.GetByParentTemplateId(parentTemplateId);
            return temp;
        }

        [WebMethod]
        public ConsumerWithPostUrlResponse GetConsumerWithPostUrl(Guid consumerID)
        {
            eDocumentDataSet ds = new eDocument.Server.BLL.Consumer().GetByCreatedByConsumerID(consumerID);
            var consumers = new List<ConsumerWithPostUrl>();

            ManualResetEvent signal = new ManualResetEvent(false);
            var postUrlConsumers = ds.Consumer.Where(row => !String.IsNullOrEmpty(row.HttpPostUrl)).ToArray();

            var numberOfTasks = postUrlConsumers.Length;
            if (numberOfTasks == 0)
                return new ConsumerWithPostUrlResponse();

            foreach (var consumer in postUrlConsumers)
            {
                if (String.IsNullOrEmpty(consumer.HttpPostUrl))
                {
                    continue;
                }
                var newConsumer = new ConsumerWithPostUrl
                {
                    ConsumerID = consumer.ConsumerID,
                    Url = consumer.HttpPostUrl,
                    Name = consumer.Name,
                    Username = consumer.Username
                };

                var client = new WebClient();
                client.DownloadStringCompleted += (sender, args) => 
                {
                    var myWork = (ConsumerWithPostUrl)args.UserState;
                    try
                    {
                        if (args.Cancelled)
                        {
                            myWork.Message = "Cancelled";
                            myWork.Status = false;
                        }
                        else if (args.Error != null)
                        {
                            myWork.Message = args.Error.Message;
                            myWork.Status = false;
                        }
                        else
                        {
                            // parse response
                            try
                            {
                                var doc = args.Result.ToXml();
                                myWork.Status = Boolean.Parse(doc.SelectSingleNode("//ok").InnerText);
                                myWork.Message = doc.SelectSingleNode("//message").InnerText;
                                myWork.CurrentVersion = doc.SelectSingleNode("//friendly").InnerText;
                                myWork.MaxRequestLength = doc.SelectSingleNode("//maxRequestLength").InnerText;
                                myWork.ExecutionTimeout = doc.SelectSingleNode("//executionTimeout").InnerText;
                                var lastUpdate = doc.SelectSingleNode("//lastUpdatePerformed").InnerText;
                                if (!String.IsNullOrEmpty(lastUpdate))
                                    myWork.LastUpdate = DateTime.Parse(lastUpdate, new CultureInfo("nb-NO"));

                            }
                            catch (Exception ex)
                            {
                                myWork.Status = false;
                                myWork.Message = ex.Message;
                            }
                        }
                    }
                    finally
                    {
                        if (Interlocked.Decrement(ref numberOfTasks) == 0)
                        {
                            signal.Set();
                        }
                        log.Debug("+++ Finish for " + consumer.Name);
                    }
                };
                log.Debug("--- Start for " + consumer.Name);
                client.DownloadStringAsync(new Uri(consumer.HttpPostUrl + "?xml=xml"), newConsumer);
                consumers.Add(newConsumer);
            }

            // a consumer that has not answered in time stays among the failures
            signal.WaitOne(TimeSpan.FromSeconds(30));

            var answer = new ConsumerWithPostUrlResponse
            {
                Success = consumers.Where(url => url.Status).OrderBy(url => url.Name).ToList(),
                Failures = consumers.Where(url => !url.Status).OrderBy(url => url.Name).ToList()
            };

            return answer;
        }

        [WebMethod]
        public GetCsvInstancesResponse GetCsvInstances(GetCsvInstancesRequest request)
        {
            return ServiceUtil.GenericService<GetCsvInstancesRequest, GetCsvInstancesResponse, BLL.AbstractionLayer.GetCsvInstancesHandler>(request);
        }

        [WebMethod]
        public GetInstanceXmlResponse GetInstanceXml(GetInstanceXmlRequest request)
        {
            return ServiceUtil.GenericService<GetInstanceXmlRequest, GetInstanceXmlResponse, BLL.AbstractionLayer.GetInstanceXmlHandler>(request);
        }

        public class SetWorkflowStatusResponse
        {
            public int UpdatedCount { get; set; }
            public int CreatedCount { get; set; }
            public int SkippedCount { get; set; }
            public int NotFoundCount { get; set; }
        }

        public class UpdateReceiveDataResult
        {
            public Guid ConsumerID { get; set; }
            public string Username { get; set; }
            public string Name { get; set; }
            public bool IsSuccess { get; set; }
            public string Message { get; set; }
            public string Url { get; set; }
        }
    }
}
