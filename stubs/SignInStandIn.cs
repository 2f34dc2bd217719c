// Stand-in for the sign-in of the larger program, which is not part of this project. It checks
// no password: it records a signed-in user in the session the way FT.SessionManager and
// GenericConfigManager.IsAdminUser read it (GroupId and Admin=1 from the query, the MF connection
// name from the setting MF_CONNECTION_NAME), then redirects to ReturnUrl.
using System;
using System.Configuration;
using System.Web;
using System.Web.SessionState;

public class SignInStandIn : IHttpHandler, IRequiresSessionState
{
    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        FT.LoggedinUser objUser = new FT.LoggedinUser();
        objUser.UserInfo.MFConString = ConfigurationManager.AppSettings["MF_CONNECTION_NAME"];
        objUser.XPlazaGroupId = Convert.ToInt32(context.Request.QueryString["GroupId"]);
        objUser.IsAdminUser = context.Request.QueryString["Admin"] == "1";
        context.Session["LoggedinUser"] = objUser;
        context.Response.Redirect(context.Request.QueryString["ReturnUrl"] ?? "frmViewScheme.aspx");
    }
}
