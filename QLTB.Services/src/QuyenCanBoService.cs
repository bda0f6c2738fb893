using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="QuyenCanBo"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class QuyenCanBoService : ServiceBase<QuyenCanBo, QuyenCanBoKey>
	{
		/// <summary>
		///	Gets the row with the MaQuyen, or null.
		/// </summary>
		public virtual QuyenCanBo GetByMaQuyen(int _maQuyen)
		{
			return Execute(false, (provider, transactionManager) => provider.QuyenCanBoProvider.GetByMaQuyen(transactionManager, _maQuyen));
		}
	}
}
