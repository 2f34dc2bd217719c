/*
 * Holds the result type that data-access calls return, and reads two shared flags: one from
 * Web.config and one from the signed-in user in the session.
 */
using System;
using System.Configuration;
using System.Data;

namespace FT.GenericBL
{
    public class GenericResponse
    {
        public bool ResponseStatus;
        public DataSet ResponseDataset;
    }

    public static class GenericConfigManager
    {
        public static bool EXCEPTION_STACKTRACE_STATUS
        {
            // A missing setting converts to false, so no stack traces are logged. Text other than
            // true or false throws FormatException when read.
            get { return Convert.ToBoolean(ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"]); }
        }

        /// <summary>
        /// Whether the sign-in recorded the user as an admin.
        /// </summary>
        public static bool IsAdminUser
        {
            get { return SessionManager.GetLoggedinUser != null && SessionManager.GetLoggedinUser.IsAdminUser; }
        }
    }
}
