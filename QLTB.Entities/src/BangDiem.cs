using System;

namespace QLTB.Entities
{
	/// <summary>
	/// An entity of the BangDiem table; its members come from <see cref="BangDiemBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class BangDiem : BangDiemBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiem"/> class.
		/// </summary>
		public BangDiem() : base()
		{
		}
	}
}
