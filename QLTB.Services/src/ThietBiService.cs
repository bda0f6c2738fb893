using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="ThietBi"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class ThietBiService : ServiceBase<ThietBi, ThietBiKey>
	{
		/// <summary>
		///	Gets the row with the MaThietBi, or null.
		/// </summary>
		public virtual ThietBi GetByMaThietBi(int _maThietBi)
		{
			return Execute(false, (provider, transactionManager) => provider.ThietBiProvider.GetByMaThietBi(transactionManager, _maThietBi));
		}

		/// <summary>
		///	Gets the rows with the MaPhong from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<ThietBi> GetByMaPhong(int _maPhong, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<ThietBi> list = Execute(false, (provider, transactionManager) => provider.ThietBiProvider.GetByMaPhong(transactionManager, _maPhong, start, pageLength, out count));
			totalCount = count;
			return list;
		}
	}
}
