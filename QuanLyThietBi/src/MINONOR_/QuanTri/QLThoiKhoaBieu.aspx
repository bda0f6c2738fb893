<%@ Page Title="Quản lý thời khóa biểu" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="QLThoiKhoaBieu.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.QLThoiKhoaBieu" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Quản lý thời khóa biểu</h2>
            <p>
                Mã lớp học phần
                <asp:TextBox ID="txtTuKhoa" runat="server" MaxLength="12" />
                <asp:Button ID="cmdTimKiem" runat="server" Text="Tìm kiếm" OnClick="cmdTimKiem_Click" CausesValidation="false" />
                <asp:Button ID="cmdTaoMoi" runat="server" Text="Tạo mới" CausesValidation="false" OnClientClick="window.location='CNThoiKhoaBieu.aspx'; return false;" />
            </p>
            <asp:GridView ID="grvChuyenMuc" runat="server" AutoGenerateColumns="false" Width="100%"
                OnRowCommand="gridCatalog2_RowCommand" OnRowDeleting="gridCatalog2_RowDeleting" OnRowDataBound="gridCatalog2_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="Lớp học phần">
                        <ItemTemplate>
                            <asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaTKB") %>' CausesValidation="false" Text='<%# Eval("MaLopHP") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="ThoiGianBatDau" HeaderText="Thời gian bắt đầu" DataFormatString="{0:dd/MM/yyyy}" />
                    <asp:BoundField DataField="TuTiet" HeaderText="Từ tiết" />
                    <asp:BoundField DataField="DenTiet" HeaderText="Đến tiết" />
                    <asp:TemplateField HeaderText="Phòng">
                        <ItemTemplate><%# GetTenPhong(Eval("MaPhong")) %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Xóa">
                        <ItemTemplate>
                            <asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa" CommandName="Delete" CommandArgument='<%# Eval("MaTKB") %>' CausesValidation="false" OnClientClick="return confirm('Xóa mục này?');" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <cc1:Pager ID="Pager2" runat="server" PageSize="10" OnCommand="Pager2_Command" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
