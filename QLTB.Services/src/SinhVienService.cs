using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="SinhVien"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class SinhVienService : ServiceBase<SinhVien, SinhVienKey>
	{
		/// <summary>
		///	Gets the row with the MaSinhVien, or null.
		/// </summary>
		public virtual SinhVien GetByMaSinhVien(string _maSinhVien)
		{
			return Execute(false, (provider, transactionManager) => provider.SinhVienProvider.GetByMaSinhVien(transactionManager, _maSinhVien));
		}
	}
}
