#region using directives

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml.XPath;

using Microsoft.Practices.EnterpriseLibrary.Data;

using QLTB.Entities;
using QLTB.Data;
#endregion

namespace QLTB.Data.Bases
{
	#region BangDiemSortBuilder
	
	/// <summary>
	/// Adds nothing to SqlSortBuilder. It exists to fix the column enum to BangDiemColumn for sort
	/// expressions.
	/// </summary>
	[CLSCompliant(true)]
	public class BangDiemSortBuilder : SqlSortBuilder<BangDiemColumn>
	{
	}
	
	#endregion BangDiemSortBuilder
}
