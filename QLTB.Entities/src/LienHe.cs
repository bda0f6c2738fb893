using System;

namespace QLTB.Entities
{
	/// <summary>
	/// An entity of the LienHe table; its members come from <see cref="LienHeBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class LienHe : LienHeBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LienHe"/> class.
		/// </summary>
		public LienHe() : base()
		{
		}
	}
}
