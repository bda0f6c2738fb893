using System;
using QLTB.Data;
using QLTB.Entities;
using QLTB.Data.Bases;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents a single child entity related to the GiaiDap object.
	/// </summary>
	[CLSCompliant(true)]
	public class GiaiDapProperty : ChildEntityProperty<GiaiDapChildEntityTypes>
	{}
}
