using System.Web.UI;
using System.Web.UI.WebControls;

namespace FTWebControl
{
    /// <summary>
    /// A literal whose text is shown through ResourceManager.GetCultureSpecificNames.
    /// </summary>
    public class FTWebLiteral : Literal
    {
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(FT.ResourceManager.GetCultureSpecificNames(Text));
        }
    }

    public class FTWebCheckBox : CheckBox
    {
    }
}
