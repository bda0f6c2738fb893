namespace QLTB.Web.UI {
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Members have implicit values 0 to 3, so reordering changes stored values.
/// </summary>
public enum SearchOperator {
	Contains,
	StartsWith,
	Equals,
	EndsWith
}
}
