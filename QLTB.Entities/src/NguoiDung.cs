using System;

namespace QLTB.Entities
{
	/// <summary>
	/// An entity of the NguoiDung table; its members come from <see cref="NguoiDungBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class NguoiDung : NguoiDungBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NguoiDung"/> class.
		/// </summary>
		public NguoiDung() : base()
		{
		}
	}
}
