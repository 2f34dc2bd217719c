/*
 * Shows the details of one mutual fund scheme on a tabbed page. On the first request, Page_Load
 * reads SC and EC from the request's name-value collection and passes them to BindSchemeDetails.
 * That method fetches a multi-table dataset through MFManager.GetSchemeDetails and fills labels
 * and grids from it. It also enables only the menu tabs whose transaction types are flagged as
 * allowed. After binding, SetDefaultTab selects a tab from the Type value, and later menu clicks
 * switch the MultiView by the item's Value. The three RowDataBound handlers translate grid headers
 * and turn frequency and date cells into display text.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

using FT;
using FT.GenericBL;
using FT.MutualFundBL;
public partial class MF_frmViewScheme : FT.BasePage, IRequiresSessionState
{
    #region Declarations

    /// <summary>
    /// Request name-value pairs, set and read only inside the first-request branch of Page_Load.
    /// </summary>
    private NameValueCollection nvcCollection;

    #endregion

    #region Page Load

    /// <summary>
    /// Runs the whole first-load setup. Each failure is logged and swallowed, so the page can
    /// render partly filled.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Binding runs only on the first request. Postbacks, such as menu clicks, do not query
            // the scheme again.
            if (!IsPostBack)
            {
                #region SEBI Color code
                // The colour-code row is hidden only when the setting is exactly "No". The
                // comparison is case-sensitive, so "no" still shows the row.
                if (MFConfigManager.MF_SEBI_COLOR_CODE != "No")
                {
                    trColorCode.Visible = true;
                }
                else
                {
                    trColorCode.Visible = false;
                }
                #endregion SEBI Color code

                nvcCollection = RequestManager.GetNameValueCollection();
                // SC and EC must both be present, or no scheme data is bound and the labels keep
                // their markup values. A non-numeric EC throws inside BindSchemeDetails and ends
                // here in the catch block.
                if (nvcCollection["SC"] != null && nvcCollection["EC"] != null)
                {
                    BindSchemeDetails(nvcCollection["SC"], nvcCollection["EC"]);
                }
                // Runs after binding, which has already disabled the tabs for transaction types
                // the scheme does not allow.
                if (nvcCollection["Type"] != null)
                {
                    SetDefaultTab(nvcCollection["Type"]);
                }

                hlkAdditionalSchemeInfo.Text = MFConfigManager.MF_SCHEME_DETAILS_LABEL;

                // The bank details panel is only ever made visible here and is never hidden, so
                // for other users its markup setting applies.
                if (FT.GenericBL.GenericConfigManager.IsAdminUser)
                {
                    divBankDetails.Visible = true;
                }

                // adding url for Scheme Details link attribute
                this.hlkAdditionalSchemeInfo.Attributes.Add("onclick", "javascript:return PopUpSchemeInfo('" + this.hidAdditionalInfoURL.Value + "','" + Session.SessionID + "')");
                // The link does not navigate on its own. The onclick script uses the hidden-field
                // URL, which BindSchemeDetails fills earlier in this method, so binding must stay
                // before this step or the popup gets an empty URL.
                hlkAdditionalSchemeInfo.NavigateUrl = "#";
            }
        }
        catch (Exception ex)
        {
            // Every exception from the steps above, including from BindSchemeDetails, is caught
            // and logged here. Steps after the failing one are skipped.
            ErrorLog.WriteLog("frmViewScheme.aspx", "Page_Load", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }

    #endregion

    #region SetDefaultTab

    /// <summary>
    /// Maps a transaction type code to a view index and selects the menu item at that same index.
    /// For example, "SIP" shows view 4 and selects item 4. Matching is case-sensitive. Unknown
    /// codes change nothing, and indexes 0 and 1 are never chosen here.
    /// </summary>
    private void SetDefaultTab(string strTransactionType)
    {
        switch (strTransactionType)
        {
            case "P":
                {
                    mvViewScheme.ActiveViewIndex = 2;
                    mnViewScheme.Items[2].Selected = true;
                    break;
                }
            case "R":
                {
                    mvViewScheme.ActiveViewIndex = 3;
                    mnViewScheme.Items[3].Selected = true;
                    break;
                }
            case "SIP":
                {
                    mvViewScheme.ActiveViewIndex = 4;
                    mnViewScheme.Items[4].Selected = true;
                    break;
                }

            case "SWP":
                {
                    mvViewScheme.ActiveViewIndex = 5;
                    mnViewScheme.Items[5].Selected = true;
                    break;
                }

            case "STP":
                {
                    mvViewScheme.ActiveViewIndex = 6;
                    mnViewScheme.Items[6].Selected = true;
                    break;
                }

            case "Switch":
                {
                    mvViewScheme.ActiveViewIndex = 7;
                    mnViewScheme.Items[7].Selected = true;
                    break;
                }
            default:
                { break; }
        }
    }

    #endregion

    #region BindSchemeDetails

    /// <summary>
    /// Fetches the scheme with the logged-in user's MF connection string and group id, then fills
    /// every section. Convert.ToInt32 throws on a non-numeric exchange code. Tables 2, 3 and 4 are
    /// read at row 0 without checking for rows, so an empty table throws, and the caller logs the
    /// error.
    /// </summary>
    private void BindSchemeDetails(string strSchemeCode, string strExchangeCode)
    {
        string strMFDatabaseName = SessionManager.GetLoggedinUser.UserInfo.MFConString;
        FT.GenericBL.GenericResponse objResponse = MFManager.GetSchemeDetails(Convert.ToInt32(strExchangeCode), strSchemeCode, "A", strMFDatabaseName, SessionManager.GetLoggedinUser.XPlazaGroupId);

        #region Set Scheme Detailss

        // If the call fails or table 0 has no rows, nothing is bound and the labels keep their
        // markup values.
        if (objResponse.ResponseStatus)
        {
            if (objResponse.ResponseDataset.Tables[0].Rows.Count > 0)
            {
                DataRow drscheme = objResponse.ResponseDataset.Tables[0].Rows[0];
                lblSchemeNameVal.Text = Convert.ToString(drscheme["sSchemeName"]);
                lblAMCNameVal.Text = Convert.ToString(drscheme["sAMCName"]);
                lblAMCCodeVal.Text = Convert.ToString(drscheme["sAMCCode"]);
                lblPlanNameVal.Text = Convert.ToString(drscheme["sPlanName"]);

                #region SEBI Color code
                lblColorCodeVal.Text = Convert.ToString(drscheme["sColorDescription"]);
                // The background comes from the hex code in the row, and a string that cannot be
                // parsed throws and stops the rest of the binding. The text colour is fixed to
                // black whatever the background is.
                lblColorCodeVal.BackColor = System.Drawing.ColorTranslator.FromHtml(drscheme["sColorHexCode"].ToString());
                lblColorCodeVal.ForeColor = System.Drawing.Color.Black;
                #endregion SEBI Color code

                lblOptionNameVal.Text = Convert.ToString(drscheme["sOptionName"]);

                lblTypeName.Text = drscheme["sSubOptionName"].ToString();

                lblNAVVal.Text = Convert.ToString(drscheme["sNAV"]);
                lblNAVDateVal.Text = Convert.ToString(drscheme["dtNAVDate"]);

                lblAMCSchemeCodeVal.Text = Convert.ToString(drscheme["sAMCSchemeCode"]);
                lblRTASchemeCodeVal.Text = Convert.ToString(drscheme["sRTASchemeCode"]);
                lblModeVal.Text = Convert.ToString(drscheme["sExchangeName"]);
                lblISIN.Text = Convert.ToString(drscheme["sISIN"]);
                lblBSESchemeCodeVal.Text = Convert.ToString(drscheme["sSchemeCode"]);

                // The BSE scheme code row stays visible only for exchange code "3".
                if (strExchangeCode != "3")
                {
                    trBSESchemeCode.Visible = false;
                }

                // Exchange code "1" hides the purchase and redeem exchange-field rows. The
                // transaction mode text below also shows "Web" instead of "Physical" for this
                // code.
                if (strExchangeCode == "1")
                {
                    trPurchExchFileds.Visible = false;
                    trRedeemExchFileds.Visible = false;
                }

                // A flag of 1 shows "Active" and any other number shows "InActive".
                if (Convert.ToInt32(drscheme["nDeleteFlag"]) == 1)
                    lblSchemeStatus.Text = "Active";
                else
                    lblSchemeStatus.Text = "InActive";

                // The mode is trimmed before comparing. "P", "D" and "DP" are mapped, and any
                // other value leaves the label's markup text.
                if (Convert.ToString(drscheme["sTransactionMode"]).Trim() == "P")
                {
                    if (strExchangeCode != "1")
                        lblTransactionMode.Text = "Physical";
                    else
                        lblTransactionMode.Text = "Web";
                }
                else if (Convert.ToString(drscheme["sTransactionMode"]).Trim() == "D")
                {
                    lblTransactionMode.Text = "Depository";
                }
                else if (Convert.ToString(drscheme["sTransactionMode"]).Trim() == "DP")
                {
                    if (strExchangeCode != "1")
                        lblTransactionMode.Text = "Physical,Depository";
                    else
                        lblTransactionMode.Text = "Web,Depository";
                }

                // Builds a comma-joined list. Both flags give "NFO,TaxSaving", NFO alone gives
                // "NFO,", which is trimmed to "NFO", and neither gives an empty label.
                string strSchemeType = string.Empty;

                if (Convert.ToBoolean(drscheme["bNFO"]) == true)
                {
                    strSchemeType += "NFO,";
                }

                if (Convert.ToBoolean(drscheme["bTaxSaving"]) == true)
                {
                    strSchemeType += "TaxSaving";
                }
                if (strSchemeType.EndsWith(","))
                {
                    strSchemeType = strSchemeType.Substring(0, strSchemeType.Length - 1);
                }
                lblSchemeTypeAllowed.Text = strSchemeType;

                lblNSETokenNo.Text = Convert.ToString(drscheme["sNSETokenNo"]);
                lblBSEUniqueNo.Text = Convert.ToString(drscheme["sBSEUniqueNo"]);
                // A non-empty URL shows the link and stores the URL in the hidden field. Page_Load
                // reads that field into the onclick script after this method returns.
                if (Convert.ToString(drscheme["sURL"]).Length > 0)
                {
                    hlkAdditionalSchemeInfo.Visible = true;
                    hidAdditionalInfoURL.Value = Convert.ToString(drscheme["sURL"]);
                }
                else
                {
                    hlkAdditionalSchemeInfo.Visible = false;
                }


                lblRatingAgency.Text = Convert.ToString(drscheme["sRatingAgency"]);

                string strRating = Convert.ToString(drscheme["nRating"]);
                // A rating of "0" is shown as blank.
                if (strRating == "0")
                {
                    strRating = string.Empty;
                }
                lblRating.Text = strRating;

                //nri
                lblNRIAllowed.Text = Convert.ToString(drscheme["bNRIAllowed"]);

                DateTime outputDate;

                string NFOExecutionDate = drscheme["dtNFOExecutionDate"].ToString();

                // A parseable date is shown with time. A date of 1 Jan 1980 is shown as empty, and
                // text that cannot be parsed is shown as it is. The same pattern is used for the
                // FMP maturity, launch and end dates.
                if (DateTime.TryParse(NFOExecutionDate, out outputDate))
                {
                    lblNFOExecutionTime.Text = outputDate.ToString("dd-MMM-yyyy HH:mm:ss");

                    if (outputDate.ToString("dd-MM-yyyy") == "01-01-1980")
                    {
                        lblNFOExecutionTime.Text = "";
                    }
                }
                else
                {
                    lblNFOExecutionTime.Text = NFOExecutionDate;
                }

                DateTime outputFMPMaturityDate;

                string FMPMaturityDate = drscheme["dtFMPMaturityDate"].ToString();

                if (DateTime.TryParse(FMPMaturityDate, out outputFMPMaturityDate))
                {
                    lblFMPMaturityDate.Text = outputFMPMaturityDate.ToString("dd-MMM-yyyy");

                    if (outputFMPMaturityDate.ToString("dd-MM-yyyy") == "01-01-1980")
                    {
                        lblFMPMaturityDate.Text = "";
                    }
                }
                else
                {
                    lblFMPMaturityDate.Text = FMPMaturityDate;
                }

                // A lock-in period of "0" is shown as blank. The same label is set again from
                // table 4 near the end of this method, so the value shown is the one from table 4.
                string strLockInPeriod = Convert.ToString(drscheme["sLockInPeriod"]);
                if (strLockInPeriod == "0")
                {
                    lblLockInPeriodVal.Text = string.Empty;
                }
                else
                {
                    lblLockInPeriodVal.Text = strLockInPeriod;
                }

                #region 

                // Table 1 has one row per transaction type, with a type code and a flag. Only the
                // flag "1" marks a type as allowed.
                int iRowsCount = objResponse.ResponseDataset.Tables[1].Rows.Count;
                string strTransType = string.Empty;
                string strFlag = string.Empty;
                StringBuilder strbTransType = new StringBuilder();
                // Tabs 2 to 7 are disabled first, and only the allowed types turn their tabs back
                // on. Tabs 0 and 1 are not touched.
                mnViewScheme.Items[2].Enabled = false;
                mnViewScheme.Items[3].Enabled = false;
                mnViewScheme.Items[4].Enabled = false;
                mnViewScheme.Items[5].Enabled = false;
                mnViewScheme.Items[6].Enabled = false;
                mnViewScheme.Items[7].Enabled = false;
                bool isPurchase = false;
                bool isRedeem = false;
                bool isSIP = false;
                bool isSWP = false;
                bool isSTP = false;
                bool isSwitch = false;

                // Each allowed row appends its name and a comma, enables its tab and sets the bool
                // that later controls which detail table is read. A type listed twice is appended
                // twice.
                for (int i = 0; i < iRowsCount; i++)
                {
                    strTransType = Convert.ToString(objResponse.ResponseDataset.Tables[1].Rows[i]["sTransType"]);
                    strFlag = Convert.ToString(objResponse.ResponseDataset.Tables[1].Rows[i]["nFlag"]);

                    if (strTransType == "P")
                    {
                        if (strFlag == "1")
                        {
                            strbTransType.Append("Purchase");
                            // The format string has no placeholders, so this call only appends a
                            // comma.
                            strbTransType.AppendFormat(",", string.Empty);
                            mnViewScheme.Items[2].Enabled = true;
                            isPurchase = true;
                        }
                    }
                    if (strTransType == "R")
                    {
                        if (strFlag == "1")
                        {
                            strbTransType.Append("Redeem");
                            strbTransType.AppendFormat(",", string.Empty);
                            mnViewScheme.Items[3].Enabled = true;
                            isRedeem = true;
                        }
                    }
                    if (strTransType == "SIP")
                    {
                        if (strFlag == "1")
                        {
                            strbTransType.Append("SIP");
                            strbTransType.AppendFormat(",", string.Empty);

                            // For exchange "3", SIP also lists ISIP and XSIP when each is allowed
                            // in config. For example, P and SIP allowed with both options on gives
                            // "Purchase,SIP,ISIP,XSIP," before trimming.
                            if (strExchangeCode == "3")
                            {
                                if (MFConfigManager.IS_MF_BSE_ISIP_ALLOWED)
                                {
                                    strbTransType.Append("ISIP");
                                    strbTransType.AppendFormat(",", string.Empty);
                                }
                                if (MFConfigManager.IS_MF_BSE_XSIP_ALLOWED)
                                {
                                    strbTransType.Append("XSIP");
                                    strbTransType.AppendFormat(",", string.Empty);
                                }
                            }
                            mnViewScheme.Items[4].Enabled = true;
                            isSIP = true;
                        }
                    }
                    if (strTransType == "SWP")
                    {
                        if (strFlag == "1")
                        {
                            strbTransType.Append("SWP");
                            strbTransType.AppendFormat(",", string.Empty);
                            mnViewScheme.Items[5].Enabled = true;
                            isSWP = true;
                        }
                    }
                    if (strTransType == "STP")
                    {
                        if (strFlag == "1")
                        {
                            strbTransType.Append("STP");
                            strbTransType.AppendFormat(",", string.Empty);
                            mnViewScheme.Items[6].Enabled = true;
                            isSTP = true;
                        }
                    }
                    if (strTransType == "Switch")
                    {
                        if (strFlag == "1")
                        {
                            strbTransType.Append("Switch");
                            strbTransType.AppendFormat(",", string.Empty);
                            mnViewScheme.Items[7].Enabled = true;
                            isSwitch = true;
                        }
                    }

                }

                // Drops the trailing comma. If no type is allowed, the label is left unchanged.
                if (strbTransType.ToString().Trim().Length > 0)
                    lblTransTypeAllowed.Text = Convert.ToString(strbTransType).Substring(0, Convert.ToString(strbTransType).Length - 1);

                // Tables 2, 3 and 4 are read for every scheme. Tables 5 to 13 are read only for
                // the transaction types allowed above.
                DataRow drAdditional = objResponse.ResponseDataset.Tables[2].Rows[0];

                DateTime outputLaunchDate;
                string LaunchDate = Convert.ToString(drAdditional["dtLaunchDate"]);

                if (DateTime.TryParse(LaunchDate, out outputLaunchDate))
                {
                    lblLaunchDateVal.Text = outputLaunchDate.ToString("dd-MMM-yyyy HH:mm:ss");

                    if (outputLaunchDate.ToString("dd-MM-yyyy") == "01-01-1980")
                    {
                        lblLaunchDateVal.Text = "";
                    }
                }
                else
                {
                    lblLaunchDateVal.Text = LaunchDate;
                }

                DateTime outputEndDate;
                string EndDate = drAdditional["dtEndDate"].ToString();

                if (DateTime.TryParse(EndDate, out outputEndDate))
                {
                    lblEndDateVal.Text = outputEndDate.ToString("dd-MMM-yyyy HH:mm:ss");

                    if (outputEndDate.ToString("dd-MM-yyyy") == "01-01-1980")
                    {
                        lblEndDateVal.Text = "";
                    }
                }
                else
                {
                    lblEndDateVal.Text = EndDate;
                }
                lblFundManagerVal.Text = drAdditional["sFundManagerName"].ToString();
                lblBenchMarkIndexVal.Text = drAdditional["sBenchmarkIndex"].ToString();
                lblAssetAllocDetailsVal.Text = drAdditional["sAssetAllocationDetails"].ToString();
                lblBankNameVal.Text = drAdditional["sSchemeBankName"].ToString();
                lblBankBranchVal.Text = drAdditional["sSchemeBankBranch"].ToString();
                lblBankAcountNoVal.Text = drAdditional["sSchemeBankAccountNo"].ToString();
                lblBankIFSCCodeVal.Text = drAdditional["sIFSCCode"].ToString();
                lblUnitFaceVal.Text = drAdditional["nUnitFaceValue"].ToString();
                lblBankTranferInFavourOfVal.Text = drAdditional["sBankTransferInFavourOf"].ToString();

                DataRow drFund = objResponse.ResponseDataset.Tables[3].Rows[0];
                lblEntryLoadVal.Text = drFund["nEntryLoad"].ToString();
                lblEntryLoadInstVal.Text = drFund["sEntryLoadInstruction"].ToString();
                lblExitLoadVal.Text = drFund["nExitLoad"].ToString();
                lblExitLoadInstVal.Text = drFund["sExitLoadInstruction"].ToString();
                lblDividendPolicyVal.Text = drFund["sDividendPolicy"].ToString();
                lblDividendDateVal.Text = drFund["sDividendDeclareDate"].ToString();

                // Table 5 holds the purchase settings. The cut-off shown is moved earlier by a
                // number of minutes taken from config.
                if (isPurchase)
                {
                    DataRow drPurchase = objResponse.ResponseDataset.Tables[5].Rows[0];

                    string strExchange = Convert.ToString(drscheme["sExchangeName"]);
                    string strCutOffTime = string.Empty;

                    int iCutoffDuration = 0;

                    // The offset depends on the exchange name. "RTA" and "BSE" have their own
                    // settings, and any other name uses the NSE setting.
                    if (strExchange == "RTA")
                    {
                        iCutoffDuration = MFConfigManager.MF_RESERVED_CUTOFF_DURATION;
                    }
                    else if (strExchange == "BSE")
                    {
                        iCutoffDuration = MFConfigManager.MF_RESERVED_BSE_CUTOFF_DURATION;
                    }
                    else
                    {
                        iCutoffDuration = MFConfigManager.MF_RESERVED_NSE_CUTOFF_DURATION;
                    }

                    DateTime CutOfftme = Convert.ToDateTime(drPurchase["sPurchaseCutOffTime"]);
                    TimeSpan DurationToSubtract = TimeSpan.FromMinutes(iCutoffDuration);

                    // For example, a cut-off of 15:00 with a 30-minute offset gives 14:30, shown
                    // as "02:30 PM".
                    DateTime result = CutOfftme.Subtract(DurationToSubtract);

                    strCutOffTime = result.ToString("hh:mm tt");

                    lblCutOffTimeVal.Text = strCutOffTime;
                    lblMinPurchaseAmtNewInstVal.Text = Convert.ToString(drPurchase["nMinPurchaseAmountForNewInvestors"]);
                    lblPurchaseMultiAmtNewInstVal.Text = Convert.ToString(drPurchase["nPurchaseMultiplesAmountForNewInvestors"]);
                    lblAddAllInvestVal.Text = Convert.ToString(drPurchase["nAdditionAllInvestmentMultiplesForExistingInvestors"]);
                    lblAddInstAmtExitInstVal.Text = Convert.ToString(drPurchase["nAddInInvestmentAmountForExistingInvestors"]);
                    lblMaxPurAmount.Text = Convert.ToString(drPurchase["nMaxPurchaseAmount"]);

                }
                if (isRedeem)
                {
                    DataRow drRedeem = objResponse.ResponseDataset.Tables[6].Rows[0];
                    // The redeem cut-off from table 6 is shown without any offset.
                    lblRedeemCutOffTimeVal.Text = Convert.ToDateTime(drRedeem["sRedeemCutOffTime"]).ToString("hh:mm tt");
                    lblMinRedeemAmtVal.Text = Convert.ToString(drRedeem["nMinRedeemAmount"]);

                    lblRedeemMultiAmtVal.Text = Convert.ToString(drRedeem["nRedeemMultiplesAmount"]);
                    lblMinBalanceAmtVal.Text = Convert.ToString(drRedeem["nMinBalanceAmount"]);
                    lblMinRedeemUnitsVal.Text = Convert.ToString(drRedeem["nMinRedeemUnits"]);
                    lblRedeemMultiunitsVal.Text = Convert.ToString(drRedeem["nRedeemMultiplesUnits"]);
                    lblMinbalanceUnitsVal.Text = Convert.ToString(drRedeem["nMinBalanceUnits"]);
                    lblMaxRedeemAmount.Text = Convert.ToString(drRedeem["nMaxRedeemAmount"]);
                    lblMaxRedeemUnits.Text = Convert.ToString(drRedeem["nMaxRedeemUnits"]);
                    lblRedeemSettleDays.Text = Convert.ToString(drRedeem["nSettlementDays"]);
                    // A settlement period of "0" days is shown as blank.
                    if (lblRedeemSettleDays.Text == "0")
                    {
                        lblRedeemSettleDays.Text = string.Empty;
                    }
                }
                if (isSIP)
                {
                    DataRow drSIP = objResponse.ResponseDataset.Tables[7].Rows[0];

                    lblSIPMinEliAmtVal.Text = Convert.ToString(drSIP["sSIPMinEligibleAmount"]);
                    // Table 8 holds the SIP frequencies. The grid is bound only when the first row
                    // has a non-blank frequency. Column 3 is made visible for exchange "3" and is
                    // never hidden here.
                    DataTable dtSIPFreq = objResponse.ResponseDataset.Tables[8];
                    if (dtSIPFreq != null)
                    {
                        if (dtSIPFreq.Rows.Count > 0)
                        {
                            if (Convert.ToString(dtSIPFreq.Rows[0]["sSIPFreq"]).Trim().Length > 0)
                            {
                                if (strExchangeCode == "3")
                                {
                                    gvSIPFreqDetails.Columns[3].Visible = true;
                                }
                                gvSIPFreqDetails.DataSource = dtSIPFreq;
                                gvSIPFreqDetails.DataBind();
                            }
                        }
                    }

                }
                if (isSWP)
                {
                    // Table 9 holds the SWP settings. Fixed and capital appreciation each set the
                    // label, both together give the combined text, and neither leaves the label
                    // unchanged.
                    DataRow drSWP = objResponse.ResponseDataset.Tables[9].Rows[0];

                    if (Convert.ToString(drSWP["sSWPFixedFlag"]) == "1")
                    {
                        lblSWPOptions.Text = "Fixed";
                    }
                    if (Convert.ToString(drSWP["sSWPCapAppFlag"]) == "1")
                    {
                        lblSWPOptions.Text = "Capital Appreciation";
                    }

                    if (Convert.ToString(drSWP["sSWPFixedFlag"]) == "1" && Convert.ToString(drSWP["sSWPCapAppFlag"]) == "1")
                    {
                        lblSWPOptions.Text = "Fixed,Capital Appreciation";
                    }

                    lblSWPMinBalAmtVal.Text = Convert.ToString(drSWP["sSWPMinBalanceAmount"]);

                    // Table 10 holds the SWP frequencies and is bound under the same non-blank
                    // first-row check as the SIP grid.
                    DataTable dtSWPFreq = objResponse.ResponseDataset.Tables[10];
                    if (dtSWPFreq != null)
                    {
                        if (dtSWPFreq.Rows.Count > 0)
                        {
                            if (Convert.ToString(dtSWPFreq.Rows[0]["sSWPFreq"]).Trim().Length > 0)
                            {
                                gvSWPFreqDetails.DataSource = dtSWPFreq;
                                gvSWPFreqDetails.DataBind();
                            }
                        }
                    }

                }
                if (isSTP)
                {
                    // Builds the STP options from table 11 with a trailing comma. For example,
                    // only "In Available" set gives "In Available" once the last character is cut.
                    // If no flag is set, the label is left unchanged.
                    StringBuilder strb = new StringBuilder();
                    DataRow drSTP = objResponse.ResponseDataset.Tables[11].Rows[0];
                    if (Convert.ToString(drSTP["sSTPOutFixedFlag"]) == "1")
                    {
                        strb.Append("Out Fixed");
                        strb.AppendFormat(",", string.Empty);
                    }
                    if (Convert.ToString(drSTP["sSTPOuCapAppFlag"]) == "1")
                    {
                        strb.Append("Out Capital Appreciation");
                        strb.AppendFormat(",", string.Empty);
                    }
                    if (Convert.ToString(drSTP["sSTPInFlag"]) == "1")
                    {
                        strb.Append("In Available");
                        strb.AppendFormat(",", string.Empty);
                    }

                    if (strb.Length > 0)
                        lblSTPOptions.Text = Convert.ToString(strb).Substring(0, strb.Length - 1);

                    lblSTPMinBalAmtVal.Text = Convert.ToString(drSTP["sSTPMinBalanceAmount"]);

                    // Table 12 holds the STP frequencies, bound under the same first-row check.
                    DataTable dtSTPFreq = objResponse.ResponseDataset.Tables[12];
                    if (dtSTPFreq != null)
                    {
                        if (dtSTPFreq.Rows.Count > 0)
                        {
                            if (Convert.ToString(dtSTPFreq.Rows[0]["sSTPFreq"]).Trim().Length > 0)
                            {
                                gvSTPFreqDetails.DataSource = dtSTPFreq;
                                gvSTPFreqDetails.DataBind();
                            }
                        }
                    }
                }
                if (isSwitch)
                {
                    // Table 13 holds the switch settings. The cut-off is shown without any offset,
                    // and 0 settlement days are shown as blank.
                    DataRow drSwitch = objResponse.ResponseDataset.Tables[13].Rows[0];
                    lblSwitchCutoffTime.Text = Convert.ToDateTime(drSwitch["sSwitchCutoffTime"]).ToString("hh:mm tt");
                    lblSwitchSettlementDays.Text = Convert.ToString(drSwitch["nSettlementDays"]);
                    if (lblSwitchSettlementDays.Text == "0")
                    {
                        lblSwitchSettlementDays.Text = string.Empty;
                    }

                    string strSwitchOption = string.Empty;
                    // Joins the options in the same way as the scheme type: both flags give
                    // "SwitchIn,SwitchOut", and SwitchIn alone is trimmed to "SwitchIn".
                    if (Convert.ToBoolean(drSwitch["bSwitchInFlag"]) == true)
                    {
                        strSwitchOption += "SwitchIn,";
                    }

                    if (Convert.ToBoolean(drSwitch["bSwitchOutFlag"]) == true)
                    {
                        strSwitchOption += "SwitchOut";
                    }
                    if (strSwitchOption.EndsWith(","))
                    {
                        strSwitchOption = strSwitchOption.Substring(0, strSwitchOption.Length - 1);
                    }
                    blSwitchOption.Text = strSwitchOption;

                }
                // Table 4 holds the other details. Its lock-in period is the last value written to
                // the lock-in label.
                DataRow drOther = objResponse.ResponseDataset.Tables[4].Rows[0];
                lblHoldingModeVal.Text = Convert.ToString(drOther["sHoldingMode"]);
                lblBusinessDayVal.Text = Convert.ToString(drOther["sBusinessDay"]);
                lblExpensesVal.Text = Convert.ToString(drOther["sExpenses"]);
                lblRemarkVal.Text = Convert.ToString(drOther["sRemark"]);

                string strOtherLockInPeriod = Convert.ToString(drOther["sLockInPeriod"]);
                if (strOtherLockInPeriod == "0")
                {
                    lblLockInPeriodVal.Text = string.Empty;
                }
                else
                {
                    lblLockInPeriodVal.Text = strOtherLockInPeriod;
                }
                #endregion
            }
        }

        #endregion

    }

    #endregion

    #region gvSIPFreqDetails_RowDataBound

    /// <summary>
    /// For the header row, each cell's text is replaced by its culture-specific name. For each data
    /// row, cell 0 becomes frequency text and cell 1 becomes date text through MFCommonMethods. An
    /// exception is logged for that row, and binding goes on.
    /// </summary>
    protected void gvSIPFreqDetails_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    string strHeaderText = ResourceManager.GetCultureSpecificNames(e.Row.Cells[i].Text);
                    e.Row.Cells[i].Text = strHeaderText;
                }
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Cells[0].Text = MFCommonMethods.GetFrequencyText(e.Row.Cells[0].Text);
                e.Row.Cells[1].Text = MFCommonMethods.ConvertSchemeDatesToText(e.Row.Cells[1].Text);
            }
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("frmViewScheme.aspx", "gvSIPFreqDetails_RowDataBound", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion

    #region gvSWPFreqDetails_RowDataBound

    /// <summary>
    /// Works the same way as the SIP handler, for the SWP frequency grid.
    /// </summary>
    protected void gvSWPFreqDetails_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    string strHeaderText = ResourceManager.GetCultureSpecificNames(e.Row.Cells[i].Text);
                    e.Row.Cells[i].Text = strHeaderText;
                }
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Cells[0].Text = MFCommonMethods.GetFrequencyText(e.Row.Cells[0].Text);
                e.Row.Cells[1].Text = MFCommonMethods.ConvertSchemeDatesToText(e.Row.Cells[1].Text);
            }
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("frmViewScheme.aspx", "gvSWPFreqDetails_RowDataBound", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion

    #region gvSTPFreqDetails_RowDataBound

    /// <summary>
    /// Works the same way as the SIP handler, for the STP frequency grid.
    /// </summary>
    protected void gvSTPFreqDetails_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                for (int i = 0; i < e.Row.Cells.Count; i++)
                {
                    string strHeaderText = ResourceManager.GetCultureSpecificNames(e.Row.Cells[i].Text);
                    e.Row.Cells[i].Text = strHeaderText;
                }
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Cells[0].Text = MFCommonMethods.GetFrequencyText(e.Row.Cells[0].Text);
                e.Row.Cells[1].Text = MFCommonMethods.ConvertSchemeDatesToText(e.Row.Cells[1].Text);
            }
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("frmViewScheme.aspx", "gvSTPFreqDetails_RowDataBound", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion
    #region mnViewScheme_MenuItemClick
    /// <summary>
    /// Each menu item's Value must be the index of its view. A non-numeric value throws in the
    /// conversion, is logged, and leaves the current view unchanged.
    /// </summary>
    protected void mnViewScheme_MenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            int selectedTabIndex = Convert.ToInt32(e.Item.Value);
            mvViewScheme.ActiveViewIndex = selectedTabIndex;
        }
        catch (Exception ex)
        {
            ErrorLog.WriteLog("frmViewScheme.aspx", "mnViewScheme_MenuItemClick", FT.GenericBL.GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
        }
    }
    #endregion
}
