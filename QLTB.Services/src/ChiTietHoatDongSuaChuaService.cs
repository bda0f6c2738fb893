using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		The service of <see cref="ChiTietHoatDongSuaChua"/> entities: the calls of <see cref="ServiceBase{TEntity, TKey}"/>.
	/// </summary>
	public class ChiTietHoatDongSuaChuaService : ServiceBase<ChiTietHoatDongSuaChua, ChiTietHoatDongSuaChuaKey>
	{
	}
}
