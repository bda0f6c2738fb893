using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.UI
{
	/// <summary>
	/// Container control that repesents a single record from the CauHinhMail table.
	/// </summary>
	[ToolboxItem(false)]
	public class CauHinhMailItem : Control, INamingContainer
	{
		#region Declarations

		// entity
		private CauHinhMail _entity;
		
		#endregion
			
		#region Constructors

		///<summary>
		/// Default Constructor.
		///</summary>
		public CauHinhMailItem() : base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public CauHinhMailItem(CauHinhMail entity) : base()
		{
			// Every property reads through this reference, so an item holding a null entity,
			// including one made by the default constructor, throws NullReferenceException from
			// each getter.
			this._entity = entity;
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the Id property.
		/// </summary>
		[Bindable(true)]		
		public Int32 Id
		{
			get { return _entity.Id; }
		}
		
		/// <summary>
		/// Gets the TenMail property.
		/// </summary>
		[Bindable(true)]		
		public String TenMail
		{
			get { return _entity.TenMail; }
		}
		
		/// <summary>
		/// Gets the MatKhau property.
		/// </summary>
		[Bindable(true)]		
		public String MatKhau
		{
			get { return _entity.MatKhau; }
		}
		
		/// <summary>
		/// Gets the TrangThai property.
		/// </summary>
		[Bindable(true)]		
		public Boolean TrangThai
		{
			get { return _entity.TrangThai; }
		}
		
			
		/// <summary>
		/// Gets the underlying Entity.
		/// </summary>
		[Bindable(true)]
		public CauHinhMail Entity		
		{
			// Returns the stored reference itself, letting templates reach fields that have no
			// property here.
			get { return _entity; }
		}
		
		#endregion		
	}
}
