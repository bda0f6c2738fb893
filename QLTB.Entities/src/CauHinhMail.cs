using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using QLTB.Entities;

namespace QLTB.Entities
	{
	/// <summary>
	/// The concrete type built by the base class's factory, copy and original-entity methods.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class CauHinhMail : CauHinhMailBase
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="CauHinhMail"/> class.
		///</summary>
		public CauHinhMail() : base()
		{ }

		#endregion
	}
}
