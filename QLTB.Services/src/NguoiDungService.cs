using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="NguoiDung"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class NguoiDungService : ServiceBase<NguoiDung, NguoiDungKey>
	{
		/// <summary>
		///	Gets the row with the Id, or null.
		/// </summary>
		public virtual NguoiDung GetById(int _id)
		{
			return Execute(false, (provider, transactionManager) => provider.NguoiDungProvider.GetById(transactionManager, _id));
		}

		/// <summary>
		///	Gets the row with the TenTruyCap, or null.
		/// </summary>
		public virtual NguoiDung GetByTenTruyCap(string _tenTruyCap)
		{
			return Execute(false, (provider, transactionManager) => provider.NguoiDungProvider.GetByTenTruyCap(transactionManager, _tenTruyCap));
		}
	}
}
