using System;
using System.Web.UI;
using System.ComponentModel;
using QLTB.Entities;

namespace QLTB.Web.UI
{
	/// <summary>	
	/// This class represents a ThoiKhoaBieuItem server control to be placed inside the ThoiKhoaBieuRepeater control
	/// </summary>
	[ToolboxItem(false)]
	public class ThoiKhoaBieuItem : Control, INamingContainer
	{
		/// <summary>
		/// Null when the item is built by the parameterless constructor or from an element that is
		/// not a ThoiKhoaBieu; every getter below dereferences it.
		/// </summary>
		private ThoiKhoaBieu _entity;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThoiKhoaBieuItem"/> class.
		/// </summary>
		public ThoiKhoaBieuItem() : base()
		{
		}

		/// <summary>
		/// Constructor with the <see cref="ThoiKhoaBieu"/> entity as argument
		/// </summary>
		/// <param name="entity"></param>
		public ThoiKhoaBieuItem(ThoiKhoaBieu entity) : base()
		{
			this._entity = entity;
		}
		
		/// <summary>
		/// Gets the MaTkb property of the entity.
		/// </summary>
		/// <value>A 32-bit signed integer value that represents the "MA_TKB" column value</value>
		[Bindable(true)] public int MaTkb
		{
			// Values are read from the entity on each access; nothing is copied or cached here.
			get{ return _entity.MaTkb; }
		}
		
		/// <summary>
		/// Gets the MaLopHp property of the entity.
		/// </summary>
		/// <value>A string value that represents the "MA_LOP_HP" column value</value>
		[Bindable(true)] public string MaLopHp
		{
			get{ return _entity.MaLopHp; }
		}
		
		/// <summary>
		/// Gets the ThoiGianBatDau property of the entity.
		/// </summary>
		/// <value>A <code>System.DateTime</code> value that represents the "THOI_GIAN_BAT_DAU" column value</value>
		[Bindable(true)] public DateTime ThoiGianBatDau
		{
			get{ return _entity.ThoiGianBatDau; }
		}
		
		/// <summary>
		/// Gets the TuTiet property of the entity.
		/// </summary>
		/// <value>A 32-bit signed integer value that represents the "TU_TIET" column value</value>
		[Bindable(true)] public int? TuTiet
		{
			// TuTiet and DenTiet are nullable, so a missing period reaches binding expressions as
			// null.
			get{ return _entity.TuTiet; }
		}
		
		/// <summary>
		/// Gets the DenTiet property of the entity.
		/// </summary>
		/// <value>A 32-bit signed integer value that represents the "DEN_TIET" column value</value>
		[Bindable(true)] public int? DenTiet
		{
			get{ return _entity.DenTiet; }
		}
		
		/// <summary>
		/// Gets the MaPhong property of the entity.
		/// </summary>
		/// <value>A 32-bit signed integer value that represents the "MA_PHONG" column value</value>
		[Bindable(true)] public int MaPhong
		{
			get{ return _entity.MaPhong; }
		}
		
		/// <summary>
		/// Gets the associated <see cref="ThoiKhoaBieu"/> entity object
		/// </summary>
		[Bindable(true)]
		public ThoiKhoaBieu Entity
		{
			// Exposes the whole entity, so bindings can reach fields that have no property of
			// their own here.
			get{ return _entity; }
		}
	}
}
