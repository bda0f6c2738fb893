using System;
using System.Data.SqlClient;

using QLTB.Entities;
using QLTB.Services;
using QLTB.Data;
using QLTB.Data.SqlClient; 
using QLTB.Data.Bases;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Serves as a base class for the PhongHoc entity property grammar. 
	/// </summary>
	[CLSCompliant(true)]
	public class PhongHocProperty : ChildEntityProperty<PhongHocChildEntityTypes>
	{
	}
}
