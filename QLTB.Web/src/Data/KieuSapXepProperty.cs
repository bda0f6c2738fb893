using System;
using System.Web.UI; 
using QLTB.Data.Bases;
using QLTB.Entities;

namespace QLTB.Web.Data
{
	/// <summary>
	/// A strongly typed property bag that can be used for the <see cref="KieuSapXepDataSource.DeepLoadProperties"/> object.
	/// </summary>
	[System.CLSCompliant(true)]
	public class KieuSapXepProperty : ChildEntityProperty<KieuSapXepChildEntityTypes>
	{
	}
	
} // end namespace
