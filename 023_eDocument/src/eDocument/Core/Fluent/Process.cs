/*
 * Builds and runs an ordered list of actions that share one ActionContext holding the document,
 * model, template, instance and response items. The static Using overloads check their arguments
 * and hand a new, empty action list and the context to a ProcessBuilder. Execute binds the
 * document and model, fills in a missing template and instance, loads items, then runs each action
 * in turn: an optional init step, a step for each response item when the action is a byte-array
 * async action, and finally its own Execute. Each outcome is collected into a ProcessResult.
 * Failures either throw at once or are recorded, depending on Context.ThrowOnFailure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Core.Dsl;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Represents a process, which consists of a series of Actions.
    /// </summary>
    public class Process
    {
        /// <summary>
        /// Guards against running twice: the parameterless Execute sets it, and Execute(form,
        /// model) clears it, so only that overload allows a rerun.
        /// </summary>
        private bool _isExecuted = false;
        private static readonly ILog Log = LogManager.GetLogger(typeof(Process).FullName); 

        /// <summary>
        /// The Actions for this process.
        /// </summary>
        internal List<IAction> Actions { get; set; }

        public ActionContext Context { get; set; }


        internal IAction CurrentAction
        {
            // Returns the most recently added action; on an empty list the index is -1 and the
            // List indexer throws ArgumentOutOfRangeException.
            get { return Actions[Actions.Count-1]; }
            }

        /// <summary>
        ///  start building a new process with a ProcessBuilder using the given form and model
        /// </summary>
        public static ProcessBuilder Using(CoreModel model, priroRo form, bool throwOnFailure = true, IResolver resolver = null)
        {
            if ( model == null ) throw new ArgumentNullException("model");
            if ( form == null ) throw new ArgumentNullException("form");

            // Both arguments are wrapped into a new ActionContext together with a fresh Consumer
            // and the optional resolver.
            var process = Using(new ActionContext(model, form, new Consumer(), throwOnFailure, null, resolver, null));
            return process;
        }

        /// <summary>
        /// start building a new process with a ProcessBuilder using the default context.
        /// </summary>
        public static ProcessBuilder Using(ActionContext context)
        {
            if ( context == null ) throw new ArgumentNullException("context");
            return new ProcessBuilder(new List<IAction>(), context);
        }

        /// <summary>
        /// Register the declared response-item types of the action.
        /// </summary>
        protected void AddDeclaredResponseItemsForAction(IAction action)
        {
            // A null list means the action has no single ActionAttribute or declares no response
            // types, so nothing is registered.
            var declaredTypes = GetDeclaredTypes(action);
            if (declaredTypes == null) return;
            foreach (var declaredType in declaredTypes) Context.RegisterItem(action, declaredType, false);
        }


        private static ActionAttribute GetActionAttribute(IAction action)
        {
            var attributes = action.GetType().GetCustomAttributes(typeof(ActionAttribute), true);
            // Inherited attributes are included, and exactly one must be found; zero or several
            // both yield null.
            if (attributes != null && attributes.Length == 1) return (ActionAttribute) attributes[0];
            return null;
        }

        internal static List<Type> GetDeclaredTypes(IAction action)
        {
            var act = GetActionAttribute(action);
            if (act == null) return null;
            if (act.ResponseItemTypes == null) return null;
            // A new list is returned, so callers that change it leave the attribute's array
            // untouched.
            return new List<Type>(act.ResponseItemTypes);
        }


        /// <summary>
        ///  Execute the current process with the given Form and Model as parameters
        /// </summary>
        public ProcessResult Execute(priroRo form, CoreModel model)
        {
            if (form == null) throw new ArgumentNullException("form");
            if (model == null) throw new ArgumentNullException("model");
            
            // Any document and model already on the context are replaced. A template is only
            // created when none exists, and it takes the form's name for both FormId and Name.
            Context.Document = form;
            Context.CoreModel = model;
            if (Context.Template == null) Context.Template = new Template { FormId = form.Name, Name = form.Name};
            // The flag is cleared here so that the parameterless Execute below will run again.
            _isExecuted = false;

            return Execute();
        }


        /// <summary>
        ///  Execute the process with optional parameters:
        ///  actionContext: Provide an action that will be applied to the ActionContext before execution, to allow changing parameters on the context.
        ///  Document: the document that is to be processed. Do not specify this if it has been passed to ProcessBuilder.Using().
        ///  CoreModel: The model to use when executing. Do not specify this if it has been passed to ProcessBuilder.Using().
        /// </summary>
        public ProcessResult Execute(System.Action<ActionContext> actionContext = null)
        {
            Log.DebugFormat($"Execute() start");

            // This check runs before the callback, so the callback cannot add actions to get past
            // it.
            if (Actions.Count == 0) throw new InvalidOperationException("Cannot invoke Execute when there are no Actions inside the Process.");

            //if context switcher provided, let it mess with the context
            if (actionContext != null) actionContext.Invoke(Context);


            // This check runs after the callback, because the callback may be what sets the
            // document and model.
            if (Context.Document == null || Context.CoreModel == null) 
                throw new InvalidOperationException("Cannot invoke Execute when no form or model is set. Invoke Execute and specify form and model.");
            if (_isExecuted) throw new InvalidOperationException("Process is already executed. Cannot invoke Execute() more than one time.");
            _isExecuted = true;

            
              
         
            // An instance that is already set is kept; otherwise one is built from the model's
            // instance ID and reference number.
            if (Context.Instance == null)
            {
                Context.Instance = new Instance
                {
                    Id = Context.CoreModel.eDocumentInstanceID,
                    RefId = Context.CoreModel.ReferenceNumber
                };
            }
            
            // Items are loaded once, before any action runs.
            Context.LoadItems();

            var result = new ProcessResult(Context) { StartTime = DateTime.Now} ;
            ActionResult actionError = null;

            foreach (var action in Actions)
            {
                // This only applies when ThrowOnFailure is false. If an earlier action failed, the
                // next action is not run and this throws instead. With three actions and the first
                // failing, the second iteration throws; if only the last action fails, its failure
                // is recorded in the returned result.
                if (actionError != null) throw new InvalidOperationException(string.Format("Cannot execute action {0} because the previous action failed unexpectedly: {1}", action, actionError)); 
                Context.CurrentAction = action;
                
                // This is null unless the action carries exactly one ActionAttribute.
                Context.ActionAttribute = GetActionAttribute(action);
                var actionResult = new ActionResult(action) { StartTime = DateTime.Now};
                try
                {

                    //init if it is an initable action
                    var initableAction = action as IInitableAction;
                    if (initableAction != null)
                    {
                        // Accessing .Result blocks until the task finishes. A null result is
                        // routed to the NoResultException handler.
                        actionResult.Result = initableAction.InitAsync(Context).Result; ;
                        if (actionResult.Result == null) throw new NoResultException();

                        // A failed init does not skip the rest of this action; the later steps
                        // still run and overwrite Result, but actionError stays set.
                        if (!actionResult.Result.IsSuccess) actionError = actionResult;
                    }

           
                    var asyncAction = action as IActionAsync<byte[]>;
                    if (asyncAction != null)
                    {
                        // Each response item is processed in order. Result ends up holding only
                        // the last item's outcome, while any single failure leaves actionError
                        // set.
                        IResponseItem<byte[]>[] responseItems = Context.GetResponseItems(action as IAction<byte[]>);
                        foreach (var responseItem in responseItems)
                        {
                            
                          
                            actionResult.Result = asyncAction.ProcessItemAsync(responseItem, Context).Result;
                            if (actionResult.Result == null) throw new NoResultException();
                            if (!actionResult.Result.IsSuccess) actionError = actionResult;
                        }
                    }
                    

                    // Execute always runs after the init and item steps. Its result replaces the
                    // earlier Result on the action result.
                    actionResult.Result = action.Execute(Context).Result;
                    Log.DebugFormat("Executed action {0}", action);
                    
                    
                    if (actionResult.Result == null) throw new NoResultException();
                    if (!actionResult.Result.IsSuccess) actionError = actionResult;
                }
                catch (NoResultException notusedImOnlyThereToClarify)
                {
                    // This handler comes before the general catch, so a null result escapes as an
                    // ApplicationException even when ThrowOnFailure is false.
                    throw new ApplicationException(string.Format("Action {0} returned no result (null). Correct this by returning a Result-object from the action.", action.GetType().FullName));
                }
                catch (Exception e)
                {
                    // With ThrowOnFailure the original exception propagates unchanged. Otherwise
                    // it is stored on the action result and marks it as the error.
                    if (Context.ThrowOnFailure) throw;
                    actionResult.Exception = e;
                    actionError = actionResult;
                }
                finally
                {
                    actionResult.EndTime = DateTime.Now;
                }

                // When ThrowOnFailure is set, an unsuccessful result that did not throw becomes a
                // generic Exception carrying its message, and it is not added to the process
                // result.
                if(Context.ThrowOnFailure)
                    if (!actionResult.IsSuccess) throw new Exception(actionResult.Message);
                          
                result.AddResult(action, actionResult);
            }

            Log.DebugFormat($"Execute() end");
            result.EndTime = DateTime.Now;
            return result;
        }


        /// <summary>
        /// Render this process as semi-readable syntax.
        /// </summary>
        public override string ToString()
        {
            var sw = new StringWriter();

            // The output has a header line naming the context, then one "\tdo alias" line per
            // action.
            sw.WriteLine(string.Format("process {0}", Context.Name));
            if (Actions != null && Actions.Count > 0)
            {
                foreach (var action in Actions)
                {
                    sw.Write(string.Format("\tdo {0}", DslAttribute.GetDslAlias(action.GetType())));

                    // Explicitly registered item types are appended in parentheses as
                    // comma-separated DSL aliases.
                    if (Context.ItemTypesForActionExplicit.ContainsKey(action) && Context.ItemTypesForActionExplicit[action].Count > 0)
                    {
                        sw.Write("(");
                        sw.Write(string.Join(", ",Context.ItemTypesForActionExplicit[action].ConvertAll<string>(itemType => DslAttribute.GetDslAlias(itemType)).ToArray()));
                        sw.Write(")");
                    }

                    // Only string properties with a non-empty value are shown. The query is lazy,
                    // so Count, First and foreach each re-read the property values.
                    var properties = action.GetType().GetProperties().Where(property=>
                                                                                {
                                                                                    if (property.PropertyType != typeof (string)) return false;
                                                                                    var value = (string) property.GetValue(action, null);
                                                                                    return !string.IsNullOrEmpty(value);
                                                                                });
                    // A single property is written inline, for example: do alias name "value".
                    // With several, each goes on its own line indented by two tabs.
                    if (properties.Count() == 1) sw.Write(String.Format(" {0} \"{1}\"", DslAttribute.GetDslAlias(properties.First()), properties.First().GetValue(action, null)));
                    else if (properties.Count() > 1)
                    {
                        foreach (var property in properties) sw.Write(String.Format("{0}\t\t{1} \"{2}\"",Environment.NewLine, DslAttribute.GetDslAlias(property), property.GetValue(action, null)));                          
                    } 

                    sw.WriteLine();
                    
                }
                
            }
            return sw.ToString();
        }

        /// <summary>
        /// Returns true if there are no defined actions in this process.
        /// </summary>
        public bool IsEmpty()
        {
            // A null action list counts as empty, just like a list with zero actions.
            return Actions == null || Actions.Count == 0;
        }
    }
}
