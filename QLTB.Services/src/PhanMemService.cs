using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="PhanMem"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/> and its lookups.
	/// </summary>
	public class PhanMemService : ServiceBase<PhanMem, PhanMemKey>
	{
		/// <summary>
		///	Gets the row with the MaPhanMem, or null.
		/// </summary>
		public virtual PhanMem GetByMaPhanMem(int _maPhanMem)
		{
			return Execute(false, (provider, transactionManager) => provider.PhanMemProvider.GetByMaPhanMem(transactionManager, _maPhanMem));
		}
	}
}
