using QLTB.Entities;

	
namespace QLTB.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="LienHeProviderBase"/> implementation.
	/// It exposes CRUD methods, in addition to select methods based on available indexes and Views.
	/// All <c>Get*</c> and <c>Find*</c> methods are implemented as wrappers to corresponding <c>GetByPrimaryKey</c> methods.
	/// Please use the factory class <see cref="DataRepository"/> to obtain a reference to any provider instance.
	///</summary>
	public abstract partial class LienHeProviderBase : LienHeProviderBaseCore
	{
	#region Custom Code
	#endregion
	} // End Class
	
} // end namespace
