using System;
using System.Collections.Generic;
using Common.Logging;
using eDocument.Core.Actions;

namespace eDocument.Core.Fluent
{
	/// <summary>
	/// This class is used to programatically define, configure and execute action chains.
	/// <para>
	/// <h4>Example</h4><code>
	/// var file = new FileInfo( Server.MapPath( "Hello.txt" ) );
	/// var calc = new ProcessBuilder()
	///		.GetFileAction( file )
	///		.GetContent()
	///		.FindReplace()
	///		.WriteFileAction( file ).AutoCreate()
	///		.Start();
	/// 
	/// // See result of execution after Start():
	/// int d = calc.Duration.Milliseconds;
	/// </code>
	/// </para>
	/// </summary>
	public class ProcessBuilder : Process
	{
		static readonly ILog Log = LogManager.GetLogger( typeof( ProcessBuilder ).FullName );

		/// <summary>
		/// Used for derived builders: the list and context are taken as given, not copied, so every
		/// builder of one chain appends to the same actions and context.
		/// </summary>
		internal ProcessBuilder( List<IAction> actions, ActionContext context )
		{
			this.Actions = actions;
			this.Context = context;
		}

		/// <summary>
		/// Creates a new problem builder.
		/// This object is responsible for building and configuring
		/// an action-chain, and execute it, when <see cref="Start"/> is called.
		/// </summary>
		public ProcessBuilder()
			: this( "my_process" )
		{ }

		/// <summary>
		/// Creates a new problem builder.
		/// This object is responsible for building and configuring
		/// an action-chain, and execute it, when <see cref="Start"/> is called.
		/// </summary>
		/// <param name="name">Give the anonymous action chain a name for debugging and inspection</param>
		public ProcessBuilder( String name )
		{
			// Each public builder starts with its own list and context; derived builders reuse
			// them through the internal constructor.
			this.Actions = new List<IAction>();
			this.Context = new ActionContext();
			this.Context.Name = name;
		}

		/// <summary>
		/// Every Action overload goes through here: null is rejected, the action is appended in
		/// call order, and then its declared response items are registered.
		/// </summary>
		void AddAction( IAction action )
		{
			if ( action == null ) throw new ArgumentNullException( "action" );
			this.Actions.Add( action );
			this.AddDeclaredResponseItemsForAction( action );

			Log.DebugFormat( "Added action to process: {0}", action );
		}

		/// <summary>
		/// Get instance of a <see cref="ClosedActionBuilder"/> that can be used to configure the initiated action.
		/// </summary>
		/// <typeparam name="T">Any action implementation of <see cref="IAction"/></typeparam>
		/// <param name="action">Any instance of <see cref="IAction"/></param>
		/// <returns>An <see cref="ClosedActionBuilder"/> instance initilaized with the <see cref="IAction"/>
		/// used as a parameter to this method.</returns>
		public virtual ClosedActionBuilder Action( IAction action )
		{
			if ( action == null ) throw new ArgumentNullException( "action" );
			AddAction( action );
			// The returned builder shares this builder's list and context, so further calls extend
			// the same chain.
			return new ClosedActionBuilder( this.Actions, Context );
		}


		/// <summary>
		/// Get instance of a <see cref="OpenActionBuilder{T}"/> that can be used to configure the initiated action.
		/// </summary>
		/// <typeparam name="T">Any action implementation of <see cref="IAction{T}"/></typeparam>
		/// <param name="action">Any instance of <see cref="IAction{T}"/></param>
		/// <returns>An <see cref="OpenActionBuilder"/> instance initilaized with the <see cref="IAction{T}"/>
		/// used as a parameter to this method.</returns>
		public virtual OpenActionBuilder<T> Action<T>( IAction<T> action ) where T : class
		{
			if ( action == null ) throw new ArgumentNullException( "action" );
			AddAction( action );
			return new OpenActionBuilder<T>( this.Actions, Context );
		}

		/// <summary>
		/// Get instance of a <see cref="ClosedActionBuilder"/> that can be used to configure the initiated
		/// action.
		/// </summary>
		/// <typeparam name="T">Any action implementation of <see cref="IAction"/> that has a parameterless public constructor</typeparam>
		/// <returns>An <see cref="ClosedActionBuilder"/> instance initilaized with the an instance of <see cref="IAction"/>
		/// initiated by the internal action factory, given the type-constraints provided by this method.</returns>
		public ClosedActionBuilder Action<T>() where T : IAction, new()
		{
			AddAction( new T() );
			return new ClosedActionBuilder( Actions, Context );
		}


		public ClosedActionBuilder Action<T>( System.Action<T> setProps ) where T : IAction, new()
		{
			if ( setProps == null ) throw new ArgumentNullException( "setProps" );
			var action = new T();
			AddAction( action );
			// Runs after the action is already in the chain and its declared items are registered;
			// if setProps throws, the action stays in the chain.
			setProps( action );
			return new ClosedActionBuilder( Actions, Context );
		}

		/// <summary>
		/// Get instance of a <see cref="ClosedActionBuilder"/> that can be used to configure the initiated
		/// action.
		/// </summary>
		/// <typeparam name="T">Any action implementation of <see cref="IAction"/> that has a parameterless public constructor</typeparam>
		/// <param name="action">Out parameter of any instance of <see cref="IAction"/></param>
		/// <returns>An <see cref="ClosedActionBuilder"/> instance initilaized with the <see cref="IAction"/>
		/// used as a parameter to this method.</returns>
		public ClosedActionBuilder Action<T>( out T action ) where T : IAction, new()
		{
			// Assigned before it is added, so the caller holds the very instance that is in the
			// chain and can still change it afterwards.
			action = new T();
			AddAction( action );
			return new ClosedActionBuilder( Actions, Context );
		}

		/// <summary>
		/// Get instance of a <see cref="OpenActionBuilder{T}"/> that can be used to configure the initiated action.
		/// </summary>
		/// <typeparam name="T">Any action implementation of <see cref="Action{T}"/></typeparam>
		/// <param name="action">Any instance of <see cref="Action{T}"/></param>
		/// <returns>An <see cref="OpenActionBuilder"/> instance initilaized with the <see cref="Action{T}"/>
		/// used as a parameter to this method.</returns>
		public OpenActionBuilder<T> Action<T>( eDocument.Core.Actions.Action<T> action )
			where T : class
		{
			// No check here; a null action is rejected by AddAction with ArgumentNullException.
			AddAction( action );
			return new OpenActionBuilder<T>( Actions, Context );
		}

		/// <summary>
		/// Get instance of a <see cref="OpenActionBuilder{T}"/> that can be used to configure the initiated action.
		/// </summary>
		/// <typeparam name="TActionType">Any action implementation of <see cref="Action{T}"/> that has a parameterless public constructor</typeparam>
		/// <typeparam name="TDataType">Datatype that <typeparamref name="TActionType"/> operates on.</typeparam>
		/// <returns>An <see cref="OpenActionBuilder"/> instance initilaized with a new instance of <typeparamref name="TActionType"/>
		/// created by the internal action factory, given the type-constraints provided by this method.</returns>
		public OpenActionBuilder<TDataType> Action<TActionType, TDataType>()
			where TActionType : IAction<TDataType>, new()
			where TDataType : class
		{
			AddAction( new TActionType() );
			return new OpenActionBuilder<TDataType>( Actions, Context );
		}

		public OpenActionBuilder<TDataType> Action<TActionType, TDataType>( System.Action<TActionType> setProps )
			where TActionType : eDocument.Core.Actions.Action<TDataType>, new()
			where TDataType : class
		{
			if ( setProps == null ) throw new ArgumentNullException( "setProps" );
			var action = new TActionType();
			AddAction( action );
			// Same order as the single-type overload: the action is added and its items registered
			// before setProps sees it.
			setProps( action );
			return new OpenActionBuilder<TDataType>( Actions, Context );
		}



		public override string ToString()
		{
			return base.ToString();
		}

		/// <summary>
		/// Lets a builder be used where a string is expected; the builder must not be null.
		/// </summary>
		public static implicit operator string( ProcessBuilder processBuilder )
		{
			return processBuilder.ToString();
		}

		/// <summary>
		/// Registers a response-item on the finalized result.
		/// </summary>
		public virtual void RegisterItem( IAction action, IResponseItem item )
		{
			// Items are kept on the context that every builder of this chain shares.
			Context.RegisterItem( action, item );
		}


		/// <summary>
		/// Name the current process chain.
		/// </summary>
		public ProcessBuilder Name( string name )
		{
			// Only null is rejected; an empty name is stored as given.
			if ( name == null ) throw new ArgumentNullException( "name" );

			this.Context.Name = name;
			return this;
		}
	}
}
