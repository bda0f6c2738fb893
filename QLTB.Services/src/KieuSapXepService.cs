using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="KieuSapXep"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class KieuSapXepService : ServiceBase<KieuSapXep, KieuSapXepKey>
	{
		/// <summary>
		///	Gets the row with the MaKieu, or null.
		/// </summary>
		public virtual KieuSapXep GetByMaKieu(int _maKieu)
		{
			return Execute(false, (provider, transactionManager) => provider.KieuSapXepProvider.GetByMaKieu(transactionManager, _maKieu));
		}
	}
}
