<%@ Page Title="Quản lý sửa chữa" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="QLSuaChua.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.QLSuaChua" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <style type="text/css">
        ul.day { list-style: none; margin: 0 0 6px 0; padding: 4px; min-height: 60px; border: 1px dashed #999; white-space: nowrap; overflow-x: auto; }
        ul.day li { display: inline-block; width: 80px; margin: 2px; padding: 3px; border: 1px solid #ccc; background: #f8f8f8; cursor: move; text-align: center; vertical-align: top; font-size: 11px; }
        .vitri { display: none; }
    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="H_PhongHocId" runat="server" Value="0" />
    <asp:HiddenField ID="H_MaThietBi" runat="server" />
    <asp:HiddenField ID="H_HoatDongSuaChua" runat="server" />
    <asp:HiddenField ID="H_NgayCapNhat" runat="server" />
    <table width="100%">
        <tr>
            <td valign="top" style="width: 200px">
                <h3>Phòng học</h3>
                <ul>
                    <asp:Repeater ID="rpPhongHoc" runat="server" OnItemCommand="rpPhongHoc_ItemCommand">
                        <ItemTemplate>
                            <li><asp:LinkButton ID="cmdPhong" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaPhong") %>' CausesValidation="false" Text='<%# HttpUtility.HtmlEncode(Eval("TenPhong")) %>' /></li>
                        </ItemTemplate>
                    </asp:Repeater>
                </ul>
            </td>
            <td valign="top">
                <h3>Sơ đồ phòng<asp:Literal ID="litPhong" runat="server" /></h3>
                <p>
                    <asp:Image ID="img1" runat="server" ImageUrl="~/Images/checkk.png" AlternateText="" /> Hoạt động tốt
                    &nbsp; <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/redx.png" AlternateText="" /> Đang hỏng
                    &nbsp; (kéo thả thiết bị để đổi vị trí, rồi bấm Lưu vị trí)
                </p>
                <ul class="day" id="day1">
                    <asp:Repeater ID="rpDay1" runat="server">
                        <ItemTemplate><li draggable="true" data-id='<%# Eval("MaThietBi") %>'><%# HttpUtility.HtmlEncode(Eval("TenThietBi")) %><br /><%# getTinhTrang(Eval("MaThietBi")) %><br />Vị trí <%# Eval("ViTri") %></li></ItemTemplate>
                    </asp:Repeater>
                </ul>
                <asp:TextBox ID="txtday1" runat="server" CssClass="vitri" /><span class="vitri"><asp:Literal ID="litday1" runat="server" /></span>
                <ul class="day" id="day2">
                    <asp:Repeater ID="rpDay2" runat="server">
                        <ItemTemplate><li draggable="true" data-id='<%# Eval("MaThietBi") %>'><%# HttpUtility.HtmlEncode(Eval("TenThietBi")) %><br /><%# getTinhTrang(Eval("MaThietBi")) %><br />Vị trí <%# Eval("ViTri") %></li></ItemTemplate>
                    </asp:Repeater>
                </ul>
                <asp:TextBox ID="txtday2" runat="server" CssClass="vitri" /><span class="vitri"><asp:Literal ID="litday2" runat="server" /></span>
                <ul class="day" id="day3">
                    <asp:Repeater ID="rpDay3" runat="server">
                        <ItemTemplate><li draggable="true" data-id='<%# Eval("MaThietBi") %>'><%# HttpUtility.HtmlEncode(Eval("TenThietBi")) %><br /><%# getTinhTrang(Eval("MaThietBi")) %><br />Vị trí <%# Eval("ViTri") %></li></ItemTemplate>
                    </asp:Repeater>
                </ul>
                <asp:TextBox ID="txtday3" runat="server" CssClass="vitri" /><span class="vitri"><asp:Literal ID="litday3" runat="server" /></span>
                <ul class="day" id="day4">
                    <asp:Repeater ID="rpDay4" runat="server">
                        <ItemTemplate><li draggable="true" data-id='<%# Eval("MaThietBi") %>'><%# HttpUtility.HtmlEncode(Eval("TenThietBi")) %><br /><%# getTinhTrang(Eval("MaThietBi")) %><br />Vị trí <%# Eval("ViTri") %></li></ItemTemplate>
                    </asp:Repeater>
                </ul>
                <asp:TextBox ID="txtday4" runat="server" CssClass="vitri" /><span class="vitri"><asp:Literal ID="litday4" runat="server" /></span>
                <asp:Button ID="cmdLuu" runat="server" Text="Lưu vị trí" OnClick="cmdSave_OnClick" CausesValidation="false" Visible="false" />
                <script type="text/javascript">
                    // Each row's text box holds its devices in the order shown, as [{"id":5},{"id":9},...]:
                    // the code behind gives the i-th listed device the i-th position the rows had when shown.
                    (function () {
                        var dragged = null;
                        var boxes = ['<%= txtday1.ClientID %>', '<%= txtday2.ClientID %>', '<%= txtday3.ClientID %>', '<%= txtday4.ClientID %>'];
                        function fill() {
                            for (var d = 1; d <= 4; d++) {
                                var ul = document.getElementById('day' + d), ids = [];
                                for (var li = ul.firstElementChild; li; li = li.nextElementSibling)
                                    ids.push('{"id":' + li.getAttribute('data-id') + '}');
                                document.getElementById(boxes[d - 1]).value = '[' + ids.join(',') + ']';
                            }
                        }
                        function target(el) {
                            while (el && el.tagName != 'LI' && el.tagName != 'UL') el = el.parentNode;
                            return el;
                        }
                        for (var d = 1; d <= 4; d++) {
                            var ul = document.getElementById('day' + d);
                            ul.addEventListener('dragstart', function (e) { dragged = target(e.target); e.dataTransfer.setData('text', ''); });
                            ul.addEventListener('dragover', function (e) { e.preventDefault(); });
                            ul.addEventListener('drop', function (e) {
                                e.preventDefault();
                                var t = target(e.target);
                                if (!dragged || !t || t == dragged) return;
                                if (t.tagName == 'UL') t.appendChild(dragged); else t.parentNode.insertBefore(dragged, t);
                                dragged = null;
                                fill();
                            });
                        }
                        fill();
                    })();
                </script>
                <h3>Báo cáo sửa chữa</h3>
                <table width="100%" border="1" cellspacing="0" cellpadding="3">
                    <tr>
                        <th>Thiết bị</th>
                        <th>Phòng</th>
                        <th>Tình trạng</th>
                        <th>Ghi chú</th>
                        <th>Cán bộ báo</th>
                        <th>Ngày báo</th>
                        <th>Hướng giải quyết</th>
                        <th>Ngày sửa</th>
                        <th>Thiết bị</th>
                        <th></th>
                    </tr>
                    <asp:Repeater ID="rpHoatDong" runat="server" OnItemCommand="rpHoatDong_OnItemCommand">
                        <ItemTemplate>
                            <tr>
                                <td><%# HttpUtility.HtmlEncode(getTenThietBi(Eval("MaThietBi"))) %></td>
                                <td><%# HttpUtility.HtmlEncode(getTenPhong(Eval("MaThietBi"))) %></td>
                                <td><%# HttpUtility.HtmlEncode(getLoaiTinhTrang(Eval("MaLoaiTinhTrang"))) %></td>
                                <td><%# HttpUtility.HtmlEncode(Eval("GhiChu")) %></td>
                                <td><%# HttpUtility.HtmlEncode(getTenCanBo(Eval("MaCanBo"))) %></td>
                                <td><%# Eval("NgayCapNhat", "{0:dd/MM/yyyy}") %></td>
                                <td><%# HttpUtility.HtmlEncode(getHuongGiaiQuyen(Eval("MaHoatDongSuaChua"))) %></td>
                                <td><%# getNgaySuaChua(Eval("MaHoatDongSuaChua")) %></td>
                                <td align="center"><%# getTinhTrang(Eval("MaThietBi")) %></td>
                                <td><asp:LinkButton ID="cmdEdit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("MaHoatDongSuaChua") %>' CausesValidation="false" Text="Cập nhật" /></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
                <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />
                <h3>Cập nhật báo cáo</h3>
                <p><asp:Literal ID="litTenThietBi" runat="server" /> &nbsp; <asp:Literal ID="litCanBo" runat="server" /></p>
                <table>
                    <tr>
                        <td>Loại tình trạng</td>
                        <td>
                            <asp:DropDownList ID="cboLoaiTinhTrang" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvLoaiTinhTrang" runat="server" ControlToValidate="cboLoaiTinhTrang" InitialValue="0" ValidationGroup="BaoCao" ErrorMessage="Chọn loại tình trạng" Display="Dynamic" />
                        </td>
                    </tr>
                    <tr>
                        <td>Cán bộ báo</td>
                        <td>
                            <asp:DropDownList ID="cboCanBo" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvCanBo" runat="server" ControlToValidate="cboCanBo" InitialValue="0" ValidationGroup="BaoCao" ErrorMessage="Chọn cán bộ" Display="Dynamic" />
                        </td>
                    </tr>
                    <tr>
                        <td>Ghi chú</td>
                        <td><asp:TextBox ID="txtGhiChu" runat="server" MaxLength="200" Width="400px" /></td>
                    </tr>
                    <tr>
                        <td>Cán bộ giải quyết</td>
                        <td>
                            <asp:DropDownList ID="cboCanBoQuanLy" runat="server" />
                            <asp:RequiredFieldValidator ID="rfvCanBoQuanLy" runat="server" ControlToValidate="cboCanBoQuanLy" InitialValue="0" ValidationGroup="BaoCao" ErrorMessage="Chọn cán bộ giải quyết" Display="Dynamic" />
                        </td>
                    </tr>
                    <tr>
                        <td>Hướng giải quyết</td>
                        <td><asp:TextBox ID="txtHuongGiaiQuyet" runat="server" MaxLength="200" Width="400px" TextMode="MultiLine" Rows="3" /></td>
                    </tr>
                    <tr>
                        <td>Thiết bị hoạt động tốt</td>
                        <td><asp:CheckBox ID="chkTrangThai" runat="server" /></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td><asp:Button ID="cmdReport" runat="server" Text="Cập nhật" OnClick="cmdReport_OnClick" ValidationGroup="BaoCao" Visible="false" /></td>
                    </tr>
                </table>
            </td>
        </tr>
    </table>
</asp:Content>
