<%@ Page Title="Tra cứu điểm" Language="C#" MasterPageFile="~/_4rumMaster.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="QuanLyThietBi.Default" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Tra cứu điểm</h2>
            <p>
                Mã sinh viên <asp:TextBox ID="txtTuKhoa" runat="server" />
                <asp:LinkButton ID="cmdTimKiem" runat="server" OnClick="cmdTimKiem_OnClick">Tìm kiếm</asp:LinkButton>
            </p>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>Mã sinh viên</th><th>Họ tên</th><th>Lớp học phần</th><th>Điểm 1</th><th>Điểm 2</th><th>Điểm 3</th><th>Điểm 4</th><th>Điểm 5</th><th>Điểm TKHP</th><th>Điểm chữ</th></tr>
                <asp:Repeater ID="rpBangDiem" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("MaSinhVien") %></td>
                            <td><%# getTenSinhVien(Eval("MaSinhVien")) %></td>
                            <td><%# Eval("MaLopHp") %></td>
                            <td><%# Eval("Diem1") %></td>
                            <td><%# Eval("Diem2") %></td>
                            <td><%# Eval("Diem3") %></td>
                            <td><%# Eval("Diem4") %></td>
                            <td><%# Eval("Diem5") %></td>
                            <td><%# Eval("DiemTkhp") %></td>
                            <td><%# Eval("DiemChu") %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <asp:Repeater ID="rptChuDe" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
