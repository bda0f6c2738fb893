using System;
using QLTB.Data;
using QLTB.Entities;
using QLTB.Data.Bases;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents a single child entity related to the BangDiem object.
	/// </summary>
	[CLSCompliant(true)]
	public class BangDiemProperty : ChildEntityProperty<BangDiemChildEntityTypes>
	{}
}
