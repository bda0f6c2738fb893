using System;

using QLTB.Entities;


namespace QLTB.Data.Bases
{	
	#region HoatDongSuaChuaFilterBuilder

	/// <summary>
	/// Class that is used to contruct filters to be used in any of the "Find" methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class HoatDongSuaChuaFilterBuilder : SqlFilterBuilder<HoatDongSuaChuaColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the HoatDongSuaChuaFilterBuilder class.
		/// </summary>
		public HoatDongSuaChuaFilterBuilder() : base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the HoatDongSuaChuaFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public HoatDongSuaChuaFilterBuilder (bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the HoatDongSuaChuaFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public HoatDongSuaChuaFilterBuilder (bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}	
	#endregion	
	}
	#endregion
	
	#region HoatDongSuaChuaParameterBuilder
	
	/// <summary>
	/// Class that is used to contruct parameterized filters to be used in any of the "Find" methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class HoatDongSuaChuaParameterBuilder : ParameterizedSqlFilterBuilder<HoatDongSuaChuaColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the HoatDongSuaChuaParameterBuilder class.
		/// </summary>
		public HoatDongSuaChuaParameterBuilder() : base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the HoatDongSuaChuaParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public HoatDongSuaChuaParameterBuilder (bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the HoatDongSuaChuaParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public HoatDongSuaChuaParameterBuilder (bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	#endregion
	}
	#endregion
	
	#region HoatDongSuaChuaSortBuilder
	
	/// <summary>
	/// Class that is used to contruct sorting options to be used in any of the "Find" methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class HoatDongSuaChuaSortBuilder : SqlSortBuilder<HoatDongSuaChuaColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the HoatDongSuaChuaSortBuilder class.
		/// </summary>
		public HoatDongSuaChuaSortBuilder() : base() {}

	#endregion	
	}
	#endregion
} // end namespace
