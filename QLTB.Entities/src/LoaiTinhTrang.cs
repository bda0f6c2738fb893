using System;

namespace QLTB.Entities
{
	/// <summary>
	/// An entity of the LoaiTinhTrang table; its members come from <see cref="LoaiTinhTrangBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class LoaiTinhTrang : LoaiTinhTrangBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LoaiTinhTrang"/> class.
		/// </summary>
		public LoaiTinhTrang() : base()
		{
		}
	}
}
