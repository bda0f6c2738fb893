#region Using Directives

using System.Data.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Security.Principal;
using System.Web;
using System.Web.Caching;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

#endregion

namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PhongHocProviderBase"/> implementation.
	/// Contains the Interface that this Provider should implement.
	///</summary>
	public abstract partial class PhongHocProviderBase : PhongHocProviderBaseCore
	{
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the PhongHocProviderBase class.
		/// </summary>
		protected PhongHocProviderBase() : base()
		{
		}

		#endregion
	} // end class
} // end namespace
