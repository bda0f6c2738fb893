namespace QuanLyThietBi.MINONOR_.BaoCao
{
    public partial class Tong_Hop_Bao_Cao
    {
        protected global::System.Web.UI.UpdatePanel upPanel1;

        protected global::System.Web.UI.WebControls.Repeater rpPhongMay;

        protected global::System.Web.UI.WebControls.Button cmdPrint;

        protected global::System.Web.UI.WebControls.Repeater rpPhongMayPhanMem;

        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
    }
}
