/// <summary>
/// The title bar of a popup page.
/// </summary>
public partial class UserControls_PopupHeader : System.Web.UI.UserControl
{
}
