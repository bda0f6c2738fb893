using System;

namespace QLTB.Entities
{
	/// <summary>
	/// An entity of the ChiTietHoatDongSuaChua table; its members come from <see cref="ChiTietHoatDongSuaChuaBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ChiTietHoatDongSuaChua : ChiTietHoatDongSuaChuaBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChua"/> class.
		/// </summary>
		public ChiTietHoatDongSuaChua() : base()
		{
		}
	}
}
