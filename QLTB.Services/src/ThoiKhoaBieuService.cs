using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="ThoiKhoaBieu"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class ThoiKhoaBieuService : ServiceBase<ThoiKhoaBieu, ThoiKhoaBieuKey>
	{
		/// <summary>
		///	Gets the row with the MaTkb, or null.
		/// </summary>
		public virtual ThoiKhoaBieu GetByMaTkb(int _maTkb)
		{
			return Execute(false, (provider, transactionManager) => provider.ThoiKhoaBieuProvider.GetByMaTkb(transactionManager, _maTkb));
		}

		/// <summary>
		///	Gets the rows with the MaLopHp from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<ThoiKhoaBieu> GetByMaLopHp(string _maLopHp, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<ThoiKhoaBieu> list = Execute(false, (provider, transactionManager) => provider.ThoiKhoaBieuProvider.GetByMaLopHp(transactionManager, _maLopHp, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		///	Gets the rows with the MaPhong from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<ThoiKhoaBieu> GetByMaPhong(int _maPhong, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<ThoiKhoaBieu> list = Execute(false, (provider, transactionManager) => provider.ThoiKhoaBieuProvider.GetByMaPhong(transactionManager, _maPhong, start, pageLength, out count));
			totalCount = count;
			return list;
		}
	}
}
