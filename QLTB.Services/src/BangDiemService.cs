using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="BangDiem"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class BangDiemService : ServiceBase<BangDiem, BangDiemKey>
	{
		/// <summary>
		///	Gets the row with the Id, or null.
		/// </summary>
		public virtual BangDiem GetById(int _id)
		{
			return Execute(false, (provider, transactionManager) => provider.BangDiemProvider.GetById(transactionManager, _id));
		}

		/// <summary>
		///	Gets the rows with the MaLopHp from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<BangDiem> GetByMaLopHp(string _maLopHp, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<BangDiem> list = Execute(false, (provider, transactionManager) => provider.BangDiemProvider.GetByMaLopHp(transactionManager, _maLopHp, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		///	Gets the rows with the MaSinhVien from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<BangDiem> GetByMaSinhVien(string _maSinhVien, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<BangDiem> list = Execute(false, (provider, transactionManager) => provider.BangDiemProvider.GetByMaSinhVien(transactionManager, _maSinhVien, start, pageLength, out count));
			totalCount = count;
			return list;
		}
	}
}
