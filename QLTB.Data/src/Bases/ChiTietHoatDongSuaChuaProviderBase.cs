#region Using Directives
using System.Data.SqlTypes;
using QLTB.Entities;
using QLTB.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Xml.Serialization;
#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class represent the base class for .
	///</summary>
	public abstract class ChiTietHoatDongSuaChuaProviderBase : ChiTietHoatDongSuaChuaProviderBaseCore
	{
		#region Constructors

		///<summary>
		/// Creates a new <see cref="ChiTietHoatDongSuaChuaProviderBase"/> instance.
		///</summary>
		protected ChiTietHoatDongSuaChuaProviderBase()
		{
		}

		#endregion
	}
}
