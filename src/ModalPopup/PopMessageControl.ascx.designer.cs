public partial class PopMessageControl
{
    protected global::System.Web.UI.WebControls.DropDownList ddlActions;
    protected global::System.Web.UI.WebControls.Button btnDialogCloser;
}
