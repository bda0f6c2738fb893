<%@ Page Title="Tổng hợp báo cáo" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="Tong_Hop_Bao_Cao.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.BaoCao.Tong_Hop_Bao_Cao" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        function PrintDiv() {
            var noiDung = document.getElementById('divPrint').innerHTML;
            var cuaSo = window.open('', '_blank', 'width=900,height=600');
            cuaSo.document.write('<html><head><meta charset="utf-8" /><title>Tổng hợp báo cáo</title></head><body>' + noiDung + '</body></html>');
            cuaSo.document.close();
            cuaSo.focus();
            cuaSo.print();
            cuaSo.close();
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <p><asp:Button ID="cmdPrint" runat="server" Text="In báo cáo" OnClick="cmdPrint_OnClick" CausesValidation="false" /></p>
            <div id="divPrint">
                <h2>Tổng hợp báo cáo thiết bị và sửa chữa</h2>
                <asp:Repeater ID="rpPhongMay" runat="server" OnItemDataBound="rpPhongMay_OnItemDataBound">
                    <ItemTemplate>
                        <asp:HiddenField ID="H_MaPhong" runat="server" Value='<%# Eval("MaPhong") %>' />
                        <h3><%# Eval("TenPhong") %></h3>
                        <table border="1" cellspacing="0" cellpadding="3">
                            <tr><th>Cán bộ quản lý</th><th>Số thiết bị</th><th>Số lần báo cáo</th><th>Đã sửa chữa</th><th>Chờ sửa chữa</th><th>% đã sửa</th><th>% chờ sửa</th><th>Đánh giá</th></tr>
                            <tr>
                                <td><%# getTenCanBo(Eval("MaCanBo")) %></td>
                                <td><%# getSoThietBi(Eval("MaPhong")) %></td>
                                <td><%# getSoThietBiBaoCao(Eval("MaPhong")) %></td>
                                <td><%# getSoLanSuaChua(Eval("MaPhong")) %></td>
                                <td><%# getSoLanChoSuaChua(Eval("MaPhong")) %></td>
                                <td><%# getPhanTramDaSuaChua(Eval("MaPhong")) %>%</td>
                                <td><%# getPhanTramChoSuaChua(Eval("MaPhong")) %>%</td>
                                <td><%# getDanhGiaSuaChua(Eval("MaPhong")) %></td>
                            </tr>
                        </table>
                        <table border="1" cellspacing="0" cellpadding="3">
                            <tr><th>Thiết bị</th><th>Ngày báo cáo</th><th>Ghi chú</th><th>Ngày sửa chữa</th><th>Hướng giải quyết</th><th>Số lần sửa chữa</th></tr>
                            <asp:Repeater ID="rpThietBi" runat="server">
                                <ItemTemplate>
                                    <tr>
                                        <td><%# getTenThietBi(Eval("MaThietBi")) %></td>
                                        <td><%# Eval("NgayCapNhat", "{0:dd/MM/yyyy}") %></td>
                                        <td><%# Eval("GhiChu") %></td>
                                        <td><%# getNgaySuaChua(Eval("MaHoatDongSuaChua")) %></td>
                                        <td><%# getHuongGiaiQuyet(Eval("MaHoatDongSuaChua")) %></td>
                                        <td><%# getSoLanSuaChuaThietBi(Eval("MaThietBi")) %></td>
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                        </table>
                        <cp:CollectionPager ID="pager" runat="server" PageSize="5" />
                    </ItemTemplate>
                </asp:Repeater>
                <h2>Phần mềm theo phòng máy</h2>
                <table border="1" cellspacing="0" cellpadding="3">
                    <tr><th>Phòng</th><th>Số phần mềm</th><th>Đánh giá</th></tr>
                    <asp:Repeater ID="rpPhongMayPhanMem" runat="server">
                        <ItemTemplate>
                            <tr>
                                <td><%# Eval("TenPhong") %></td>
                                <td><%# getSoPhanMem(Eval("MaPhong")) %></td>
                                <td><%# getDanhGiaPhanMem(Eval("MaPhong")) %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
