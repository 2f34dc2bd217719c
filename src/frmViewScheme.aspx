<%@ Page Language="C#" Inherits="MF_frmViewScheme" Title="View Scheme" %>
<%@ Register TagPrefix="ft" Namespace="FTWebControl" Assembly="Site" %>
<%@ Register TagPrefix="uc" TagName="PopupHeader" Src="~/UserControls/PopupHeader.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<script type="text/javascript">
// Opens the scheme's URL in a popup window of the session; false keeps the link from navigating.
function PopUpSchemeInfo(url, sessionId) {
    window.open(url, 'SchemeInfo' + sessionId, 'width=800,height=600,resizable=yes,scrollbars=yes');
    return false;
}
</script>
</head>
<body>
<form id="frmMFSchemeLookup" runat="server">
<asp:ScriptManager ID="SM" runat="server" />
<uc:PopupHeader ID="PopupHeader1" runat="server" />
<div id="divAdditionalInfo" runat="server"><asp:HiddenField ID="hidAdditionalInfoURL" runat="server" /></div>
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral" runat="server" Text="Mode" /></td><td><asp:Label ID="lblModeVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral1" runat="server" Text="Scheme Name" /></td><td><asp:Label ID="lblSchemeNameVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral2" runat="server" Text="AMC Scheme Code" /></td><td><asp:Label ID="lblAMCSchemeCodeVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral3" runat="server" Text="RTA Scheme Code" /></td><td><asp:Label ID="lblRTASchemeCodeVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral4" runat="server" Text="ISIN" /></td><td><asp:Label ID="lblISIN" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral5" runat="server" Text="AMC Name" /></td><td><asp:Label ID="lblAMCNameVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral6" runat="server" Text="Plan Name" /></td><td><asp:Label ID="lblPlanNameVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral7" runat="server" Text="Option Name" /></td><td><asp:Label ID="lblOptionNameVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral8" runat="server" Text="NAV" /></td><td><asp:Label ID="lblNAVVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral9" runat="server" Text="NAV Date" /></td><td><asp:Label ID="lblNAVDateVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral10" runat="server" Text="AMC Code" /></td><td><asp:Label ID="lblAMCCodeVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral11" runat="server" Text="Scheme Status" /></td><td><asp:Label ID="lblSchemeStatus" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral12" runat="server" Text="BSE Unique No" /></td><td><asp:Label ID="lblBSEUniqueNo" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral13" runat="server" Text="NSE Token No" /></td><td><asp:Label ID="lblNSETokenNo" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral14" runat="server" Text="Type" /></td><td><asp:Label ID="lblTypeName" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral15" runat="server" Text="Scheme Type" /></td><td><asp:Label ID="lblSchemeTypeAllowed" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral16" runat="server" Text="Transaction Types Allowed" /></td><td><asp:Label ID="lblTransTypeAllowed" runat="server" /></td></tr>
<tr><td colspan="2"><asp:HyperLink ID="hlkAdditionalSchemeInfo" runat="server" /></td></tr>
<tr id="trBSESchemeCode" runat="server"><td><ft:FTWebLiteral ID="FTWebLiteral71" runat="server" Text="BSE Scheme Code" /></td><td><asp:Label ID="lblBSESchemeCodeVal" runat="server" /></td></tr>
<tr id="trColorCode" runat="server"><td><ft:FTWebLiteral ID="FTWebLiteral170" runat="server" Text="SEBI Colour Code" /></td><td><asp:Label ID="lblColorCodeVal" runat="server" /></td></tr>
</table>
<asp:UpdatePanel ID="pnlView" runat="server">
<ContentTemplate>
<asp:Menu ID="mnViewScheme" runat="server" Orientation="Horizontal" OnMenuItemClick="mnViewScheme_MenuItemClick">
<Items>
<asp:MenuItem Text="Fund Details" Value="0" Selected="true" />
<asp:MenuItem Text="Investor Details" Value="1" />
<asp:MenuItem Text="Purchase" Value="2" />
<asp:MenuItem Text="Redeem" Value="3" />
<asp:MenuItem Text="SIP" Value="4" />
<asp:MenuItem Text="SWP" Value="5" />
<asp:MenuItem Text="STP" Value="6" />
<asp:MenuItem Text="Switch" Value="7" />
<asp:MenuItem Text="Others" Value="8" />
</Items>
</asp:Menu>
<asp:MultiView ID="mvViewScheme" runat="server" ActiveViewIndex="0">
<asp:View ID="viewFundDetails" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral17" runat="server" Text="Launch Date" /></td><td><asp:Label ID="lblLaunchDateVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral18" runat="server" Text="End Date" /></td><td><asp:Label ID="lblEndDateVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral19" runat="server" Text="NFO Execution Time" /></td><td><asp:Label ID="lblNFOExecutionTime" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral20" runat="server" Text="NRI Allowed" /></td><td><asp:Label ID="lblNRIAllowed" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral21" runat="server" Text="Fund Manager" /></td><td><asp:Label ID="lblFundManagerVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral22" runat="server" Text="Benchmark Index" /></td><td><asp:Label ID="lblBenchMarkIndexVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral23" runat="server" Text="Asset Allocation Details" /></td><td><asp:Label ID="lblAssetAllocDetailsVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral24" runat="server" Text="Unit Face Value" /></td><td><asp:Label ID="lblUnitFaceVal" runat="server" /></td></tr>
</table>
<div id="divBankDetails" runat="server" visible="false"><table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral25" runat="server" Text="Bank Name" /></td><td><asp:Label ID="lblBankNameVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral26" runat="server" Text="Bank Branch" /></td><td><asp:Label ID="lblBankBranchVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral27" runat="server" Text="Bank Account No" /></td><td><asp:Label ID="lblBankAcountNoVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral28" runat="server" Text="Transfer In Favour Of" /></td><td><asp:Label ID="lblBankTranferInFavourOfVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral70" runat="server" Text="IFSC Code" /></td><td><asp:Label ID="lblBankIFSCCodeVal" runat="server" /></td></tr>
</table></div>
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral29" runat="server" Text="Transaction Mode" /></td><td><asp:Label ID="lblTransactionMode" runat="server" /></td></tr>
</table>
</asp:View>
<asp:View ID="viewInvestorDetails" runat="server">
<h4><ft:FTWebLiteral ID="FTWebLiteral30" runat="server" Text="Load Details" /></h4>
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral31" runat="server" Text="Entry Load" /></td><td><asp:Label ID="lblEntryLoadVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral32" runat="server" Text="Entry Load Instruction" /></td><td><asp:Label ID="lblEntryLoadInstVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral33" runat="server" Text="Exit Load" /></td><td><asp:Label ID="lblExitLoadVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral34" runat="server" Text="Exit Load Instruction" /></td><td><asp:Label ID="lblExitLoadInstVal" runat="server" /></td></tr>
</table>
<h4><ft:FTWebLiteral ID="FTWebLiteral35" runat="server" Text="Dividend Details" /></h4>
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral36" runat="server" Text="Dividend Declare Date" /></td><td><asp:Label ID="lblDividendDateVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral37" runat="server" Text="Dividend Policy" /></td><td><asp:Label ID="lblDividendPolicyVal" runat="server" /></td></tr>
</table>
<ft:FTWebCheckBox ID="chkDividendReInvest" runat="server" Text="Dividend Reinvestment" Enabled="false" />
</asp:View>
<asp:View ID="viewPurchase" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral38" runat="server" Text="Cut-off Time" /></td><td><asp:Label ID="lblCutOffTimeVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral39" runat="server" Text="Minimum Purchase Amount (New Investors)" /></td><td><asp:Label ID="lblMinPurchaseAmtNewInstVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral40" runat="server" Text="Purchase Multiples (New Investors)" /></td><td><asp:Label ID="lblPurchaseMultiAmtNewInstVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral41" runat="server" Text="Additional Purchase Amount (Existing Investors)" /></td><td><asp:Label ID="lblAddInstAmtExitInstVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral42" runat="server" Text="Additional Purchase Multiples (Existing Investors)" /></td><td><asp:Label ID="lblAddAllInvestVal" runat="server" /></td></tr>
<tr id="trPurchExchFileds" runat="server"><td><ft:FTWebLiteral ID="FTWebLiteral43" runat="server" Text="Maximum Purchase Amount" /></td><td><asp:Label ID="lblMaxPurAmount" runat="server" /></td></tr>
</table>
</asp:View>
<asp:View ID="viewRedeem" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral44" runat="server" Text="Cut-off Time" /></td><td><asp:Label ID="lblRedeemCutOffTimeVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral45" runat="server" Text="Settlement Days" /></td><td><asp:Label ID="lblRedeemSettleDays" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral46" runat="server" Text="Minimum Redeem Amount" /></td><td><asp:Label ID="lblMinRedeemAmtVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral47" runat="server" Text="Redeem Multiples Amount" /></td><td><asp:Label ID="lblRedeemMultiAmtVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral48" runat="server" Text="Minimum Redeem Units" /></td><td><asp:Label ID="lblMinRedeemUnitsVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral49" runat="server" Text="Redeem Multiples Units" /></td><td><asp:Label ID="lblRedeemMultiunitsVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral50" runat="server" Text="Minimum Balance Amount" /></td><td><asp:Label ID="lblMinBalanceAmtVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral51" runat="server" Text="Minimum Balance Units" /></td><td><asp:Label ID="lblMinbalanceUnitsVal" runat="server" /></td></tr>
<tr id="trRedeemExchFileds" runat="server"><td><ft:FTWebLiteral ID="FTWebLiteral52" runat="server" Text="Maximum Redeem Amount" /></td><td><asp:Label ID="lblMaxRedeemAmount" runat="server" /></td><td><ft:FTWebLiteral ID="FTWebLiteral53" runat="server" Text="Maximum Redeem Units" /></td><td><asp:Label ID="lblMaxRedeemUnits" runat="server" /></td></tr>
</table>
</asp:View>
<asp:View ID="viewSIP" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral54" runat="server" Text="SIP Minimum Eligible Amount" /></td><td><asp:Label ID="lblSIPMinEliAmtVal" runat="server" /></td></tr>
</table>
<asp:GridView ID="gvSIPFreqDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvSIPFreqDetails_RowDataBound">
<Columns>
<asp:BoundField DataField="sSIPFreq" HeaderText="sSIPFreq" />
<asp:BoundField DataField="sSIPDates" HeaderText="sSIPDates" />
<asp:BoundField DataField="nSIPMinAmount" HeaderText="nSIPMinAmount" />
<asp:BoundField DataField="nSIPMinGap" HeaderText="nSIPMinGap" Visible="false" />
</Columns>
</asp:GridView>
</asp:View>
<asp:View ID="viewSWP" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral55" runat="server" Text="SWP Options" /></td><td><asp:Label ID="lblSWPOptions" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral56" runat="server" Text="SWP Minimum Balance Amount" /></td><td><asp:Label ID="lblSWPMinBalAmtVal" runat="server" /></td></tr>
</table>
<asp:GridView ID="gvSWPFreqDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvSWPFreqDetails_RowDataBound">
<Columns>
<asp:BoundField DataField="sSWPFreq" HeaderText="sSWPFreq" />
<asp:BoundField DataField="sSWPDates" HeaderText="sSWPDates" />
<asp:BoundField DataField="nSWPMinAmount" HeaderText="nSWPMinAmount" />
</Columns>
</asp:GridView>
</asp:View>
<asp:View ID="viewSTP" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral57" runat="server" Text="STP Options" /></td><td><asp:Label ID="lblSTPOptions" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral58" runat="server" Text="STP Minimum Balance Amount" /></td><td><asp:Label ID="lblSTPMinBalAmtVal" runat="server" /></td></tr>
</table>
<asp:GridView ID="gvSTPFreqDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvSTPFreqDetails_RowDataBound">
<Columns>
<asp:BoundField DataField="sSTPFreq" HeaderText="sSTPFreq" />
<asp:BoundField DataField="sSTPDates" HeaderText="sSTPDates" />
<asp:BoundField DataField="nSTPMinAmount" HeaderText="nSTPMinAmount" />
</Columns>
</asp:GridView>
</asp:View>
<asp:View ID="viewSwitch" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral59" runat="server" Text="Switch Cut-off Time" /></td><td><asp:Label ID="lblSwitchCutoffTime" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral60" runat="server" Text="Settlement Days" /></td><td><asp:Label ID="lblSwitchSettlementDays" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral61" runat="server" Text="Switch Options" /></td><td><asp:Label ID="blSwitchOption" runat="server" /></td></tr>
</table>
</asp:View>
<asp:View ID="viewOthers" runat="server">
<table>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral62" runat="server" Text="FMP Maturity Date" /></td><td><asp:Label ID="lblFMPMaturityDate" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral63" runat="server" Text="Holding Mode" /></td><td><asp:Label ID="lblHoldingModeVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral64" runat="server" Text="Lock-in Period" /></td><td><asp:Label ID="lblLockInPeriodVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral65" runat="server" Text="Business Day" /></td><td><asp:Label ID="lblBusinessDayVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral66" runat="server" Text="Expenses" /></td><td><asp:Label ID="lblExpensesVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral67" runat="server" Text="Remark" /></td><td><asp:Label ID="lblRemarkVal" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral68" runat="server" Text="Rating Agency" /></td><td><asp:Label ID="lblRatingAgency" runat="server" /></td></tr>
<tr><td><ft:FTWebLiteral ID="FTWebLiteral69" runat="server" Text="Rating" /></td><td><asp:Label ID="lblRating" runat="server" /></td></tr>
</table>
</asp:View>
</asp:MultiView>
</ContentTemplate>
</asp:UpdatePanel>
</form>
</body>
</html>
