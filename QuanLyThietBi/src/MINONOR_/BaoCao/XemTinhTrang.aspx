<%@ Page Title="Xem tình trạng" Language="C#" MasterPageFile="~/MINONOR_/CanBoMaster.Master" AutoEventWireup="true" CodeBehind="XemTinhTrang.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.BaoCao.XemTinhTrang" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        function PrintDiv() {
            var noiDung = document.getElementById('divPrint').innerHTML;
            var cuaSo = window.open('', '_blank', 'width=900,height=600');
            cuaSo.document.write('<html><head><meta charset="utf-8" /><title>Tình trạng thiết bị</title></head><body>' + noiDung + '</body></html>');
            cuaSo.document.close();
            cuaSo.focus();
            cuaSo.print();
            cuaSo.close();
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="uppanel1" runat="server">
        <ContentTemplate>
            <h2>Tình trạng thiết bị đã báo cáo</h2>
            <asp:HiddenField ID="H_PhongHocId" runat="server" Value="0" />
            <p>
                Phòng <asp:DropDownList ID="cboPhongHoc" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPhongHoc_OnSelectedIndexChanged" />
                <asp:CheckBox ID="chkTrangThai" runat="server" AutoPostBack="true" OnCheckedChanged="chkTrangThai_OnCheckedChanged" Text="Chỉ thiết bị chưa sửa xong" />
                <asp:Button ID="cmdPrint" runat="server" Text="In" OnClick="cmdPrint_OnClick" CausesValidation="false" />
            </p>
            <div id="divPrint">
                <table border="1" cellspacing="0" cellpadding="3">
                    <tr><th>Thiết bị</th><th>Phòng</th><th>Loại tình trạng</th><th>Ngày báo cáo</th><th>Ghi chú</th><th>Hướng giải quyết</th><th>Ngày sửa chữa</th><th>Tình trạng</th></tr>
                    <asp:Repeater ID="rpHoatDong" runat="server">
                        <ItemTemplate>
                            <tr>
                                <td><%# getTenThietBi(Eval("MaThietBi")) %></td>
                                <td><%# getTenPhong(Eval("MaThietBi")) %></td>
                                <td><%# getLoaiTinhTrang(Eval("MaLoaiTinhTrang")) %></td>
                                <td><%# Eval("NgayCapNhat", "{0:dd/MM/yyyy HH:mm}") %></td>
                                <td><%# Eval("GhiChu") %></td>
                                <td><%# getHuongGiaiQuyen(Eval("MaHoatDongSuaChua")) %></td>
                                <td><%# getNgaySuaChua(Eval("MaHoatDongSuaChua")) %></td>
                                <td><%# getTinhTrang(Eval("MaThietBi")) %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
            </div>
            <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="uppanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
