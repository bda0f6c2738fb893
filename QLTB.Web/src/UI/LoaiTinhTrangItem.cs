using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.UI
{
	/// <summary>
	/// Container control that repesents a single record from the LoaiTinhTrang table.
	/// </summary>
	[ToolboxItem(false)]
	public class LoaiTinhTrangItem : Control, INamingContainer
	{
		#region Declarations

		// entity
		private LoaiTinhTrang _entity;
		
		#endregion
			
		#region Constructors

		///<summary>
		/// Default Constructor.
		///</summary>
		public LoaiTinhTrangItem() : base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public LoaiTinhTrangItem(LoaiTinhTrang entity) : base()
		{
			// Every property reads through this reference, so a null entity, or the default
			// constructor, makes each getter throw NullReferenceException.
			this._entity = entity;
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the MaLoaiTinhTrang property.
		/// </summary>
		[Bindable(true)]		
		public Int32 MaLoaiTinhTrang
		{
			get { return _entity.MaLoaiTinhTrang; }
		}
		
		/// <summary>
		/// Gets the TenLoaiTinhTrang property.
		/// </summary>
		[Bindable(true)]		
		public String TenLoaiTinhTrang
		{
			get { return _entity.TenLoaiTinhTrang; }
		}
		
			
		/// <summary>
		/// Gets the underlying Entity.
		/// </summary>
		[Bindable(true)]
		public LoaiTinhTrang Entity		
		{
			// Returns the stored reference itself, for fields with no property here.
			get { return _entity; }
		}
		
		#endregion		
	}
}
