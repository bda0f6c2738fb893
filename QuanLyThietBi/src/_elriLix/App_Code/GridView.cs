// Runs the site's grids on Mono as on .NET: Mono 6.8's GridView takes a button's non-empty
// CommandArgument as the row index of its built-in Select/Delete commands, while the pages put the
// record's key there and expect the row that holds the button. web.config maps every
// <asp:GridView> to this class.
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace _elriLix.MonoCompat
{
    /// <summary>A GridView whose row commands act on the row that raised them.</summary>
    public class GridView : System.Web.UI.WebControls.GridView
    {
        private bool raised;

        protected override void OnRowCommand(GridViewCommandEventArgs e)
        {
            if (!raised) base.OnRowCommand(e);
        }

        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            GridViewCommandEventArgs args = e as GridViewCommandEventArgs;
            Control button = args == null ? null : args.CommandSource as Control;
            GridViewRow row = button == null ? null : button.NamingContainer as GridViewRow;
            if (row == null || row.RowType != DataControlRowType.DataRow)
                return base.OnBubbleEvent(source, e);
            // The page's RowCommand gets the key; the built-in command gets the row's index.
            OnRowCommand(args);
            raised = true;
            try
            {
                string index = row.RowIndex.ToString(CultureInfo.InvariantCulture);
                return base.OnBubbleEvent(source, new GridViewCommandEventArgs(row, args.CommandSource, new CommandEventArgs(args.CommandName, index)));
            }
            finally { raised = false; }
        }

        /// <summary>A grid bound through DataSource only raises RowDeleting, as on .NET.</summary>
        public override void DeleteRow(int rowIndex)
        {
            if (IsBoundUsingDataSourceID) base.DeleteRow(rowIndex);
            else OnRowDeleting(new GridViewDeleteEventArgs(rowIndex));
        }
    }
}
