using System;
using System.Collections.Generic;
using eDocument.Core.Actions;
using Antlr4.StringTemplate;
using Template = Antlr4.StringTemplate.Template;

namespace eDocument.Core.Fluent
{
	/// <summary>
	/// When <see cref="ProcessBuilder.Start"/> has been executed, a <see cref="ProcessResult"/> is returned,
	/// which contain details about each initiated <see cref="Action"/>.
	/// </summary>
	public sealed class ProcessResult
	{
		#region Constructors ///////////////////////////////////////////////////////

		readonly Dictionary<IAction, ActionResult> _resultDictionary;
		readonly List<ActionResult> _results;
		readonly ActionContext _context;
		readonly Dictionary<Type, List<IAction>> _actionTypes;
		int _errorCount;

		/// <summary>
		/// Contains a list of action types that were executed as part of this problem builder.
		/// </summary>
		public Dictionary<Type, List<IAction>> ActionTypes
		{
			get { return _actionTypes; }
		}

		/// <summary>
		/// Gets a reference of the action context.
		/// </summary>
		public ActionContext Context
		{
			get { return _context; }
		}

		/// <summary>
		/// Contains each <see cref="IAction"/> and its respective <see cref="ActionResult"/>.
		/// </summary>
		public Dictionary<IAction, ActionResult> ResultDictionary
		{
			get { return _resultDictionary; }
		}

		/// <summary>
		/// Contains a list of <see cref="ActionResult"/>'s.
		/// </summary>
		public List<ActionResult> Results
		{
			get { return _results; }
		}

		/// <summary>
		/// Start time of execution.
		/// </summary>
		public DateTime StartTime { get; internal set; }

		/// <summary>
		/// End time of execution.
		/// </summary>
		public DateTime EndTime { get; internal set; }

		/// <summary>
		/// Duration of the process (<see cref="EndTime"/> - <see cref="StartTime"/>).
		/// </summary>
		public TimeSpan Duration { get { return this.EndTime - this.StartTime; } }

		/// <summary>
		/// Will be true if process was executed with the <see cref="ActionContext.Success"/> flag active.
		/// </summary>
		public bool IsSuccess { get; private set; }

		#region Constructors ///////////////////////////////////////////////////////

		/// <summary>
		/// The constructor is only reachable from this assembly; IsSuccess starts true, so a
		/// process that reports no results counts as a success.
		/// </summary>
		internal ProcessResult( ActionContext context )
		{
			_resultDictionary = new Dictionary<IAction, ActionResult>();
			_results = new List<ActionResult>();
			_actionTypes = new Dictionary<Type, List<IAction>>();
			_context = context;
			IsSuccess = true;
		}

		#endregion

		#endregion

		internal void AddResult( IAction action, ActionResult result )
		{
			// Dictionary.Add throws if the same action instance is recorded twice, before the
			// list, type map or error count change, so each action reports once.
			_resultDictionary.Add( action, result );
			_results.Add( result );
			// Grouped by runtime type, so several instances of one action class share a single
			// list, kept in the order they were added.
			var t = action.GetType();
			if ( !_actionTypes.ContainsKey( t ) )
				_actionTypes[t] = new List<IAction>();
			_actionTypes[t].Add( action );
			if ( !result.IsSuccess )
			{
				IsSuccess = false;
				_errorCount++;
			}
		}

		public override string ToString()
		{
			// With 5 results, 2 of them failed, this renders "Process: 5 actions (3 ok, 2
			// failed)", then each result's text on its own tab-indented line.
			const string template = "Process: $count$ actions ($success$ ok, $failed$ failed)\n\t$result; separator=\"\n\t\"$";

			return ( new Template( template, '$', '$' ) )
				.Add( "count", _results.Count )
				.Add( "result", _results )
				.Add( "success", ( _results.Count - _errorCount ) )
				.Add( "failed", _errorCount )
				.Render();
		}
	}
}
