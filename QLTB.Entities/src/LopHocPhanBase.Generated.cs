#region Using Directives
using System;
using System.Xml.Serialization;



using QLTB.Entities;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{
#region LopHocPhan
/// <summary>
/// This class represent a entity LopHocPhan in the QLTB layer.	
/// </summary>
[Serializable]
[CLSCompliant(true)]
public class LopHocPhan : LopHocPhanBase
{
}
#endregion LopHocPhan
} // end namespace
