#region Using Directives
#endregion

namespace QLTB.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="BangDiemProviderBase"/> implementation.
	///</summary>
	public abstract class BangDiemProviderBase : BangDiemProviderBaseCore
	{
	} // end class
} // end namespace
