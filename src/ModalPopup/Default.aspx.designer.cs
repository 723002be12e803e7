namespace ModalPopup
{
    public partial class _Default
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::PopMessageControl PopMessageControl1;
        protected global::System.Web.UI.WebControls.Label lblAction;
    }
}
