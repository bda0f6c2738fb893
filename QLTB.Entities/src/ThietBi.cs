using System;

namespace QLTB.Entities
{
	/// <summary>
	/// An entity of the ThietBi table; its members come from <see cref="ThietBiBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ThietBi : ThietBiBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBi"/> class.
		/// </summary>
		public ThietBi() : base()
		{
		}
	}
}
