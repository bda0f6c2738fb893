using System;
using System.ComponentModel.Design;
using System.Security.Permissions;


using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;


namespace QLTB.Web.Data
{
///<summary>
/// Represents the QuyenCanBo child property.
/// It is used to define which child relationship should be loaded when 
/// using ProviderDataSource deep loading feature.
///</summary>
	[CLSCompliant(true)]
	public class QuyenCanBoProperty : ChildEntityProperty<QuyenCanBoChildEntityTypes>
	{
	}
}
