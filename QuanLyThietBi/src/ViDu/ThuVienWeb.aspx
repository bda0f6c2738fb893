<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register Assembly="QLTB.Web" Namespace="QLTB.Web" TagPrefix="web" %>
<%@ Register Assembly="QLTB.Web" Namespace="QLTB.Web.Data" TagPrefix="data" %>
<%@ Register Assembly="QLTB.Web" Namespace="QLTB.Web.UI" TagPrefix="ui" %>
<script runat="server">
    // ?m= chooses dsThietBi's select method (GetPaged when absent): Find, Get / GetByMaThietBi (?id=), GetByMaPhong (?phong=), GetAll.
    protected void Page_Init(object sender, EventArgs e)
    {
        if (Request.QueryString["m"] != null)
            dsThietBi.SelectMethod = (QLTB.Web.Data.ThietBiSelectMethod)Enum.Parse(typeof(QLTB.Web.Data.ThietBiSelectMethod), Request.QueryString["m"]);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Ví dụ thư viện QLTB.Web</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Thiết bị đang sử dụng</h2>
        Mã phòng: <asp:TextBox ID="txtMaPhong" runat="server" />
        <asp:Button ID="btnLoc" runat="server" Text="Lọc" />
        <data:ThietBiDataSource ID="dsThietBi" runat="server" SelectMethod="GetPaged" WhereClause="TrangThai = 1" OrderBy="ViTri DESC">
            <Parameters>
                <web:SqlParameter Name="TheoPhong" UseParameterizedFilters="false">
                    <Filters><data:ThietBiFilter Column="MaPhong" ControlID="txtMaPhong" /></Filters>
                </web:SqlParameter>
                <web:SqlParameter Name="BoLoc">
                    <Filters><data:ThietBiFilter Column="MaPhong" ControlID="txtMaPhong" /></Filters>
                </web:SqlParameter>
                <asp:QueryStringParameter Name="MaThietBi" QueryStringField="id" />
                <asp:QueryStringParameter Name="MaPhong" QueryStringField="phong" />
            </Parameters>
        </data:ThietBiDataSource>
        <asp:GridView ID="gvThietBi" runat="server" DataSourceID="dsThietBi" AllowPaging="true" PageSize="3"
            AutoGenerateColumns="false" EmptyDataText="Không có thiết bị nào.">
            <Columns>
                <asp:BoundField DataField="MaThietBi" HeaderText="Mã" />
                <asp:BoundField DataField="TenThietBi" HeaderText="Tên thiết bị" />
                <asp:BoundField DataField="ViTri" HeaderText="Vị trí" />
            </Columns>
        </asp:GridView>

        <h2>Phần mềm</h2>
        <data:PhanMemDataSource ID="dsPhanMem" runat="server" SelectMethod="GetAll" />
        <ui:PhanMemRepeater ID="rptPhanMem" runat="server" DataSourceID="dsPhanMem">
            <HeaderTemplate><ul id="phanmem"></HeaderTemplate>
            <ItemTemplate><li class="item"><%# Container.TenPhanMem %> (<%# Container.DungLuong %>)</li></ItemTemplate>
            <AlternatingItemTemplate><li class="alt"><%# Container.TenPhanMem %> (<%# Container.DungLuong %>)</li></AlternatingItemTemplate>
            <FooterTemplate></ul></FooterTemplate>
        </ui:PhanMemRepeater>
    </form>
</body>
</html>
