using System;

using QLTB.Entities;

namespace QLTB.Data
{
	/// <summary>
	/// Which relations a deep load takes: all but the child types named, or only them.
	/// </summary>
	public enum DeepLoadType
	{
		/// <summary>Only the relations of the named child types; all when none is named.</summary>
		IncludeChildren,
		/// <summary>All relations but those of the named child types.</summary>
		ExcludeChildren
	}

	/// <summary>
	/// Which relations a deep save takes: all but the child types named, or only them.
	/// </summary>
	public enum DeepSaveType
	{
		/// <summary>Only the relations of the named child types; all when none is named.</summary>
		IncludeChildren,
		/// <summary>All relations but those of the named child types.</summary>
		ExcludeChildren
	}

	/// <summary>Deep loads a list of entities (a provider's list DeepLoad).</summary>
	public delegate void DeepLoadHandle<Entity>(TransactionManager transactionManager, TList<Entity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList) where Entity : IEntity;

	/// <summary>Deep saves a list of entities (a provider's list DeepSave).</summary>
	public delegate bool DeepSaveHandle<Entity>(TransactionManager transactionManager, TList<Entity> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList) where Entity : IEntity;

	/// <summary>Deep loads one entity (a provider's DeepLoad).</summary>
	public delegate void DeepLoadSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList);

	/// <summary>Deep saves one entity (a provider's DeepSave).</summary>
	public delegate bool DeepSaveSingleHandle<Entity>(TransactionManager transactionManager, Entity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList);

	/// <summary>
	/// One deep load or deep save passed down the object graph: the child types it was asked for
	/// and whether children are skipped at the current point.
	/// </summary>
	public class DeepSession
	{
		private readonly Type[] childTypes;
		private int skipDepth;

		internal DeepSession(Type[] childTypes)
		{
			this.childTypes = childTypes ?? Type.EmptyTypes;
		}

		/// <summary>
		/// Whether child relations are skipped: set while a parent (a XxxSource) is deep loaded, so
		/// that the load climbs to parents but does not walk back down. Setting it enters such a
		/// load and clearing it leaves one; nested parent loads keep children skipped until the
		/// outermost one is left, so every deep load ends.
		/// </summary>
		public bool SkipChildren
		{
			get { return skipDepth > 0; }
			set
			{
				if (value)
					skipDepth++;
				else if (skipDepth > 0)
					skipDepth--;
			}
		}

		/// <summary>
		/// Whether the relation named by key ("Type|Property" for a parent or a single child,
		/// "List&lt;Type&gt;|Property" for a child list) is taken: a child relation not while
		/// children are skipped; with child types named, a relation whose type is named is taken
		/// under include and left under exclude (typeof(X) names X, typeof(TList&lt;X&gt;) names
		/// List&lt;X&gt;).
		/// </summary>
		internal bool Takes(string key, bool include, bool loading)
		{
			string typeName = key.Substring(0, key.IndexOf('|'));
			bool list = typeName.StartsWith("List<");
			if (list)
				typeName = typeName.Substring(5, typeName.Length - 6);
			if (loading && SkipChildren && (list || !key.EndsWith("Source")))
				return false;
			if (childTypes.Length == 0)
				return true;
			bool named = Array.Exists(childTypes, delegate(Type t)
			{
				return list ? t.IsGenericType && t.GetGenericArguments()[0].Name == typeName : t.Name == typeName;
			});
			return named == include;
		}
	}
}
