using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="LienHe"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class LienHeService : ServiceBase<LienHe, LienHeKey>
	{
		/// <summary>
		///	Gets the row with the MaLienHe, or null.
		/// </summary>
		public virtual LienHe GetByMaLienHe(int _maLienHe)
		{
			return Execute(false, (provider, transactionManager) => provider.LienHeProvider.GetByMaLienHe(transactionManager, _maLienHe));
		}

		/// <summary>
		///	Gets the rows with the MaCanBo from row start, at most pageLength; totalCount is their number.
		/// </summary>
		public virtual TList<LienHe> GetByMaCanBo(string _maCanBo, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<LienHe> list = Execute(false, (provider, transactionManager) => provider.LienHeProvider.GetByMaCanBo(transactionManager, _maCanBo, start, pageLength, out count));
			totalCount = count;
			return list;
		}
	}
}
