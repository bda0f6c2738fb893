namespace QLTB.Data.Bases
{
	///<summary>
	/// The base class for any GiaiDap provider implementation.
	///</summary>
	public abstract class GiaiDapProviderBase : GiaiDapProviderBaseCore
	{
	}

	///<summary>
	/// The base class for any PhongHocPhanMem provider implementation.
	///</summary>
	public abstract class PhongHocPhanMemProviderBase : PhongHocPhanMemProviderBaseCore
	{
	}

	///<summary>
	/// The base class for any SinhVien provider implementation.
	///</summary>
	public abstract class SinhVienProviderBase : SinhVienProviderBaseCore
	{
	}
}
