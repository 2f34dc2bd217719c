using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;

namespace FT
{
    /// <summary>
    /// The base class of the pages.
    /// </summary>
    public class BasePage : Page
    {
    }

    public static class RequestManager
    {
        /// <summary>
        /// The query values of the current request.
        /// </summary>
        public static NameValueCollection GetNameValueCollection()
        {
            return HttpContext.Current.Request.QueryString;
        }
    }

    public class UserInfo
    {
        /// <summary>
        /// The name of the user's MF connection string in Web.config.
        /// </summary>
        public string MFConString;
    }

    /// <summary>
    /// The user that the sign-in keeps in the session under "LoggedinUser".
    /// </summary>
    public class LoggedinUser
    {
        public UserInfo UserInfo = new UserInfo();
        public int XPlazaGroupId;
        public bool IsAdminUser;
    }

    public static class SessionManager
    {
        /// <summary>
        /// The signed-in user, or null when nobody has signed in.
        /// </summary>
        public static LoggedinUser GetLoggedinUser
        {
            get { return HttpContext.Current.Session["LoggedinUser"] as LoggedinUser; }
        }
    }

    public static class ErrorLog
    {
        /// <summary>
        /// Appends a dated entry to the file named by the setting ERROR_LOG_FILE.
        /// </summary>
        public static void WriteLog(string strPageName, string strMethodName, bool bStackTraceStatus, Exception ex)
        {
            string strLogFile = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["ERROR_LOG_FILE"]);
            string strEntry = DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + " | " + strPageName + " | " + strMethodName + " | " + ex.Message + Environment.NewLine;
            if (bStackTraceStatus)
            {
                strEntry += ex.StackTrace + Environment.NewLine;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(strLogFile));
            File.AppendAllText(strLogFile, strEntry);
        }
    }

    public static class ResourceManager
    {
        private static readonly System.Resources.ResourceManager objNames = new System.Resources.ResourceManager("Site.Code.Names", typeof(ResourceManager).Assembly);

        /// <summary>
        /// The text of a name for the current UI culture. A name with no entry comes back as it is.
        /// </summary>
        public static string GetCultureSpecificNames(string strName)
        {
            return objNames.GetString(strName, CultureInfo.CurrentUICulture) ?? strName;
        }
    }
}
