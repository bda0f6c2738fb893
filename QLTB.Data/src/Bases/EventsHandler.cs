using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using QLTB.Entities;


namespace QLTB.Data.Bases
{
	/// <summary>
	/// DeepSession event args - allows a user to cancel the deep save/load
	/// </summary>
	/// <remarks>
	/// This may prove useful in preventing recursion, etc.
	/// </remarks>
	public class DeepSessionEventArgs
	{
		/// <summary>Default Constructor</summary>
		public DeepSessionEventArgs()
		{
		}
		
		/// <summary>Complex Constructor</summary>
		public DeepSessionEventArgs(DeepSession deepSession, string currentTypePropertyKey, Enum deepTypeValue, IEntity entity, IList list)
		{
			// Only sets properties; Cancel and Skip start false.
			this.DeepSession = deepSession;
			CurrentTypePropertyKey = currentTypePropertyKey;
			CurrentEntity = entity;
			CurrentEntityList = list;
			DeepTypeValue = deepTypeValue;
		}
		
		/// <summary>
		/// Entity is passed as null, for events about a collection.
		/// </summary>
		public DeepSessionEventArgs(DeepSession deepSession, string currentTypePropertyKey, Enum deepTypeValue, IList list): this(deepSession, currentTypePropertyKey, deepTypeValue, null, list){}

		/// <summary>
		/// List is passed as null, for events about a single entity.
		/// </summary>
		public DeepSessionEventArgs(DeepSession deepSession, string currentTypePropertyKey, Enum deepTypeValue, IEntity entity):this(deepSession, currentTypePropertyKey, deepTypeValue, entity, null){}

		private IList currentEntityList = null;
		
		private IEntity currentEntity = null;

		private string currentTypePropertyKey = null;

		private DeepSession deepSession = null;


		/// <summary>What/Where the current Deep operation is referring at</summary>
		public DeepSession DeepSession
		{
			get {return this.deepSession;}
			set {this.deepSession = value;}
		}


		/// <summary>
		/// Current IEntity when performing DeepSave()
		/// </summary>
		public IEntity CurrentEntity
		{
			get {return this.currentEntity;}
			set {this.currentEntity = value;}
		}
		
		/// <summary>
		/// Current IEntityList when performing DeepSave()
		/// </summary>
		public IList CurrentEntityList
		{
			get {return this.currentEntityList;}
			set {this.currentEntityList = value;}
		}
		
		/// <summary>
		/// Current Type Property Key as defined in the 'deepSave' method.
		/// </summary>
		public string CurrentTypePropertyKey
		{
			get {return this.currentTypePropertyKey;}
			set {this.currentTypePropertyKey = value;}
		}
		
	
		/// <summary>
		/// Value from the 'DeepTypeValue' enum within a Business Entity. If one does not
		/// exist, this value will be NULL.
		/// </summary>
		public Enum DeepTypeValue
		{
			// Stays null when the entity has no DeepTypeValue enum.
			get {return this.deepTypeValue;}
			set {this.deepTypeValue = value;}
		}
		
		private Enum deepTypeValue;
	
		private bool cancel;
		
		private bool skip;
		
		/// <summary>
		/// if set to true, the deep save/load will be aborted.
		/// </summary>		
		public bool Cancel
		{
			// Only a flag; whatever raises the event has to read it after the handlers run.
			get {return this.cancel;}
			set {this.cancel = value;}
		}

		/// <summary>Skip current Entity</summary>
		public bool Skip
		{
			// Unlike Cancel, this is read as skipping only the current entity.
			get {return this.skip;}
			set {this.skip = value;}
		}
	} // End of class

	/// <summary>
	/// Command event args - allows a user to cancel command execution
	/// </summary>
	/// <remarks>
	/// This may prove useful in preventing recursion, etc.
	/// </remarks>
	public class CommandEventArgs
	{
		/// <summary>Default Constructor</summary>
		public CommandEventArgs()
		{
		}
		
		/// <summary>Complex Constructor</summary>
		public CommandEventArgs(DbCommand command, string methodName, IEntity entity, IList list)
		{
			// Only stores the values; there is no cancel flag on this class.
			Command = command;
			MethodName = methodName;
			CurrentEntity = entity;
			CurrentEntityList = list;		
		}
		
		/// <summary>Complex Constructor with null entity</summary>
		public CommandEventArgs(DbCommand command, string methodName, IList list) : this(command, methodName, null, list){}

		/// <summary>Complex Constructor with null entity and list</summary>
		public CommandEventArgs(DbCommand command, string methodName) : this(command, methodName, null, null){}
		
		/// <summary>Complex Constructor with null list</summary>
		public CommandEventArgs(DbCommand command, string methodName, IEntity entity) : this(command, methodName, entity, null){}
		
		private DbCommand command;
		
		private IList currentEntityList = null;
		
		private IEntity currentEntity = null;
		
		private string methodName = null;

		/// <summary>Command that was executed</summary>
		public DbCommand Command
		{
			get {return this.command;}
			set {this.command = value;}
		}
		
		/// <summary>Method that executed the event</summary>
		public string MethodName
		{
			get {return this.methodName;}
			set {this.methodName = value;}
		}
		
		/// <summary>IEntity initiating the request</summary>
		public IEntity CurrentEntity
		{
			get {return this.currentEntity;}
			set {this.currentEntity = value;}
		}

		/// <summary>IList initiating the request</summary>
		public IList CurrentEntityList
		{
			get {return this.currentEntityList;}
			set {this.currentEntityList = value;}
		}
	} // End of class
}
