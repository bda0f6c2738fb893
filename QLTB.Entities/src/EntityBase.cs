/*
 * Abstract serializable layer between EntityBaseCore and entity classes such as
 * PhongHocPhanMemBase; it adds only a protected parameterless constructor.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace QLTB.Entities{
	#region "EntityBase"
	///<summary>
	///	This class is the base class for any entity class.
	///</summary>
	[Serializable]
	public abstract class EntityBase : EntityBaseCore
	{
		protected EntityBase()
		{}

	}//End Class


	#endregion
}//End namespace
