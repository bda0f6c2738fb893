using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="HoatDongSuaChua"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class HoatDongSuaChuaService : ServiceBase<HoatDongSuaChua, HoatDongSuaChuaKey>
	{
		/// <summary>
		///	Gets the row with the MaHoatDongSuaChua, or null.
		/// </summary>
		public virtual HoatDongSuaChua GetByMaHoatDongSuaChua(int _maHoatDongSuaChua)
		{
			return Execute(false, (provider, transactionManager) => provider.HoatDongSuaChuaProvider.GetByMaHoatDongSuaChua(transactionManager, _maHoatDongSuaChua));
		}

		/// <summary>
		///	Gets the rows with the MaCanBo from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<HoatDongSuaChua> GetByMaCanBo(string _maCanBo, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<HoatDongSuaChua> list = Execute(false, (provider, transactionManager) => provider.HoatDongSuaChuaProvider.GetByMaCanBo(transactionManager, _maCanBo, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		///	Gets the rows with the MaLoaiTinhTrang from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<HoatDongSuaChua> GetByMaLoaiTinhTrang(int _maLoaiTinhTrang, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<HoatDongSuaChua> list = Execute(false, (provider, transactionManager) => provider.HoatDongSuaChuaProvider.GetByMaLoaiTinhTrang(transactionManager, _maLoaiTinhTrang, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		///	Gets the rows with the MaThietBi from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<HoatDongSuaChua> GetByMaThietBi(int _maThietBi, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<HoatDongSuaChua> list = Execute(false, (provider, transactionManager) => provider.HoatDongSuaChuaProvider.GetByMaThietBi(transactionManager, _maThietBi, start, pageLength, out count));
			totalCount = count;
			return list;
		}
	}
}
