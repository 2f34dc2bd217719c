/*
 * Reads the mutual fund settings from Web.config, fetches one scheme's data sets through a single
 * stored procedure, and turns frequency codes and day lists into display text.
 * MFManager.GetSchemeDetails opens and disposes its own connection on each call, so calls share no
 * state; the caller passes the connection-string name and the filters. A failure does not escape
 * the call: it is written through ErrorLog and reported as ResponseStatus false. MFCommonMethods
 * only rewrites strings and never touches the database.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;
using FT.GenericBL;

namespace FT.MutualFundBL
{
    public static class MFConfigManager
    {
        public static string MF_SEBI_COLOR_CODE
        {
            get { return ConfigurationManager.AppSettings["MF_SEBI_COLOR_CODE"]; }
        }

        public static string MF_SCHEME_DETAILS_LABEL
        {
            get { return ConfigurationManager.AppSettings["MF_SCHEME_DETAILS_LABEL"]; }
        }

        /// <summary>
        /// A missing setting reads as false.
        /// </summary>
        public static bool IS_MF_BSE_ISIP_ALLOWED
        {
            get { return Convert.ToBoolean(ConfigurationManager.AppSettings["IS_MF_BSE_ISIP_ALLOWED"]); }
        }

        public static bool IS_MF_BSE_XSIP_ALLOWED
        {
            get { return Convert.ToBoolean(ConfigurationManager.AppSettings["IS_MF_BSE_XSIP_ALLOWED"]); }
        }

        /// <summary>
        /// Minutes reserved before the RTA purchase cut-off.
        /// </summary>
        public static int MF_RESERVED_CUTOFF_DURATION
        {
            // A missing setting converts to 0, so no minutes are reserved. Non-numeric text throws
            // FormatException each time the property is read.
            get { return Convert.ToInt32(ConfigurationManager.AppSettings["MF_RESERVED_CUTOFF_DURATION"]); }
        }

        public static int MF_RESERVED_BSE_CUTOFF_DURATION
        {
            get { return Convert.ToInt32(ConfigurationManager.AppSettings["MF_RESERVED_BSE_CUTOFF_DURATION"]); }
        }

        public static int MF_RESERVED_NSE_CUTOFF_DURATION
        {
            get { return Convert.ToInt32(ConfigurationManager.AppSettings["MF_RESERVED_NSE_CUTOFF_DURATION"]); }
        }
    }

    public static class MFManager
    {
        /// <summary>
        /// Calls the procedure GetSchemeDetails on the connection string named strMFDatabaseName.
        /// A failure is logged and gives a response whose ResponseStatus is false.
        /// </summary>
        public static GenericResponse GetSchemeDetails(int iExchangeCode, string strSchemeCode, string strStatus, string strMFDatabaseName, int iGroupId)
        {
            // This is created before the try so that a failure still returns an object.
            // ResponseStatus then stays false, and ResponseDataset is null if the failure came
            // before the DataSet was made.
            GenericResponse objResponse = new GenericResponse();
            try
            {
                // An unknown name makes ConnectionStrings return null, so the resulting
                // NullReferenceException goes to the catch and is logged like any database error.
                using (MySqlConnection objConnection = new MySqlConnection(ConfigurationManager.ConnectionStrings[strMFDatabaseName].ConnectionString))
                using (MySqlCommand objCommand = new MySqlCommand("GetSchemeDetails", objConnection))
                {
                    objCommand.CommandType = CommandType.StoredProcedure;
                    // The names must match the procedure's parameters. Values are bound as
                    // parameters and are never joined into SQL text.
                    objCommand.Parameters.AddWithValue("p_nExchangeCode", iExchangeCode);
                    objCommand.Parameters.AddWithValue("p_sSchemeCode", strSchemeCode);
                    objCommand.Parameters.AddWithValue("p_sStatus", strStatus);
                    objCommand.Parameters.AddWithValue("p_nGroupId", iGroupId);
                    objResponse.ResponseDataset = new DataSet();
                    // Fill opens and closes the connection itself. Each result set the procedure
                    // returns becomes one table, named Table, Table1 and so on, in the order it is
                    // returned.
                    new MySqlDataAdapter(objCommand).Fill(objResponse.ResponseDataset);
                    // This is reached only when Fill did not throw, so callers should check it
                    // before they read the tables.
                    objResponse.ResponseStatus = true;
                }
            }
            catch (Exception ex)
            {
                // The entry is logged under MFManager, and EXCEPTION_STACKTRACE_STATUS decides
                // whether the stack trace is added.
                ErrorLog.WriteLog("MFManager", "GetSchemeDetails", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
            return objResponse;
        }
    }

    public static class MFCommonMethods
    {
        /// <summary>
        /// A frequency code as text. An unknown code comes back as it is.
        /// </summary>
        public static string GetFrequencyText(string strFrequency)
        {
            // Matching is exact and case-sensitive, so "m" or null falls to default and comes back
            // unchanged.
            switch (strFrequency)
            {
                case "D": return "Daily";
                case "W": return "Weekly";
                case "F": return "Fortnightly";
                case "M": return "Monthly";
                case "Q": return "Quarterly";
                case "H": return "Half Yearly";
                case "Y": return "Yearly";
                default: return strFrequency;
            }
        }

        /// <summary>
        /// Comma-separated days of the month as ordinals, so "1,5,21" gives "1st, 5th, 21st". A
        /// part that is not a number stays as it is.
        /// </summary>
        public static string ConvertSchemeDatesToText(string strDates)
        {
            // A null input throws. An empty string splits into one empty part that does not parse,
            // so the result is empty.
            string[] arrDates = strDates.Split(',');
            for (int i = 0; i < arrDates.Length; i++)
            {
                int iDay;
                // Trim is used only for parsing. A part that does not parse keeps its spaces and
                // is still rejoined with ", ".
                if (int.TryParse(arrDates[i].Trim(), out iDay))
                {
                    string strSuffix = "th";
                    // iDay % 100 / 10 is the tens digit, so 11, 12 and 13 keep "th". For example,
                    // 21 has tens digit 2 and last digit 1, giving "21st", while 12 has tens digit
                    // 1, giving "12th".
                    if (iDay % 100 / 10 != 1)
                    {
                        if (iDay % 10 == 1) strSuffix = "st";
                        else if (iDay % 10 == 2) strSuffix = "nd";
                        else if (iDay % 10 == 3) strSuffix = "rd";
                    }
                    // The text is rebuilt from the parsed number, so " 05" becomes "5th".
                    arrDates[i] = iDay + strSuffix;
                }
            }
            return string.Join(", ", arrDates);
        }
    }
}
