using System;

namespace QLTB.Entities
{
	/// <summary>
	/// An entity of the KieuSapXep table; its members come from <see cref="KieuSapXepBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class KieuSapXep : KieuSapXepBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXep"/> class.
		/// </summary>
		public KieuSapXep() : base()
		{
		}
	}
}
