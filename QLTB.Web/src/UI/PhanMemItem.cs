using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.UI
{
	/// <summary>
	/// Container control that repesents a single record from the PhanMem table.
	/// </summary>
	[ToolboxItem(false)]
	public class PhanMemItem : Control, INamingContainer
	{
		#region Declarations

		// entity
		private PhanMem _entity;
		
		#endregion
			
		#region Constructors

		///<summary>
		/// Default Constructor.
		///</summary>
		public PhanMemItem() : base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public PhanMemItem(PhanMem entity) : base()
		{
			// Every property reads through this reference, so an item holding a null entity,
			// including one made by the default constructor, throws NullReferenceException from
			// each getter.
			this._entity = entity;
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the MaPhanMem property.
		/// </summary>
		[Bindable(true)]		
		public Int32 MaPhanMem
		{
			get { return _entity.MaPhanMem; }
		}
		
		/// <summary>
		/// Gets the TenPhanMem property.
		/// </summary>
		[Bindable(true)]		
		public String TenPhanMem
		{
			get { return _entity.TenPhanMem; }
		}
		
		/// <summary>
		/// Gets the DungLuong property.
		/// </summary>
		[Bindable(true)]		
		public String DungLuong
		{
			get { return _entity.DungLuong; }
		}
		
		/// <summary>
		/// Gets the DuongDan property.
		/// </summary>
		[Bindable(true)]		
		public String DuongDan
		{
			get { return _entity.DuongDan; }
		}
		
		/// <summary>
		/// Gets the GhiChu property.
		/// </summary>
		[Bindable(true)]		
		public String GhiChu
		{
			get { return _entity.GhiChu; }
		}
		
			
		/// <summary>
		/// Gets the underlying Entity.
		/// </summary>
		[Bindable(true)]
		public PhanMem Entity		
		{
			// Returns the stored reference itself, letting templates reach fields that have no
			// property here.
			get { return _entity; }
		}
		
		#endregion		
	}
}
