using System;
using System.Security.Cryptography;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Web.Data
{
	/// <summary>
	///	Property class for LienHe.
    ///
	/// Until the framework supports member list narrowing for generic types these classes simulate
    /// that feature reasonably well. This structure (limitation) drives us to create two embedded generic 
    /// parameter classes: the first embedded generic guarantees statically-typed parameters and 
    /// second embedded generic maintains the inheriteability of the class. To best 
    /// leverage this class simplistically collapse the two embedded generic levels from your auto-complete 
    /// and only work within the context of this class.
    /// USAGE:

    /// This class is usually used to quickly specify pass-by-reference state for the purpose
    /// of passing filter parameter values to the Select methods of business objects and data sources. 
    /// String values are automatically converted to their proper type and date values are automatically parsed from localized strings.
	/// </summary>
	[CLSCompliant(true)]
    public class LienHeProperty : ChildEntityProperty<LienHeChildEntityTypes> {
	}
}
