using System;

using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	/// Summary description for CauHinhMailService.
	/// </summary>
	[CLSCompliant(true)]
	public class CauHinhMailService : CauHinhMailServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CauHinhMailService"/> class.
		/// </summary>
		public CauHinhMailService()
            : base()
		{
		}
	} // end class
} // end namespace
