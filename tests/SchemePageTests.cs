/*
 * Drives the scheme page end to end over HTTP through Site. Each test signs in, requests
 * frmViewScheme.aspx with the query keys SC and EC and an optional Type, and checks label text,
 * grid cells and menu markup. The expected values depend on the data and settings behind the
 * running site, so they change together. Site.Text gives null for an element that is not rendered
 * and "" for one rendered empty, and the asserts use that difference to tell hidden controls from
 * blank ones.
 */
using System.Text.RegularExpressions;

public class SchemePageTests
{
    /// <summary>
    /// The tests expect 30 reserved cut-off minutes for Bse, 15 for Rta and 45 for Nse.
    /// </summary>
    const string Bse = "SC=EQTS-GR&EC=3", Rta = "SC=LIQ-DIV&EC=1", Nse = "SC=IDX-GR&EC=2";

    [Fact]
    public void ViewScheme_FillsTheHeaderAndTabsOfABseScheme()
    {
        // Each Site has its own cookie container, so the session and its signed-in user belong to
        // this test alone.
        var site = Site.SignIn();
        var html = site.Get(Bse);
        Assert.Equal("Sample Tax Saver Fund", Site.Text(html, "lblSchemeNameVal"));
        Assert.Equal("BSE", Site.Text(html, "lblModeVal"));
        Assert.Equal("Active", Site.Text(html, "lblSchemeStatus"));
        Assert.Equal("NFO,TaxSaving", Site.Text(html, "lblSchemeTypeAllowed"));
        Assert.Equal("Purchase,Redeem,SIP,ISIP,XSIP,SWP,STP,Switch", Site.Text(html, "lblTransTypeAllowed"));
        Assert.Equal("EQTS-GR", Site.Text(html, "lblBSESchemeCodeVal"));
        Assert.Equal("15-Jan-2026 10:30:00", Site.Text(html, "lblNFOExecutionTime"));
        Assert.Equal("Physical,Depository", Site.Text(html, "lblTransactionMode"));
        // SEBI colour code row: the setting is "Yes".
        Assert.Contains("style=\"background-color:Red;color:Black;\">Very High Risk<", html);

        // Each tab is a separate GET with Type in the query, so only that tab's controls appear in
        // the returned page.
        var purchase = site.Get(Bse + "&Type=P");
        Assert.Equal("02:30 PM", Site.Text(purchase, "lblCutOffTimeVal")); // 15:00 less 30 BSE minutes
        Assert.Equal("1000000.00", Site.Text(purchase, "lblMaxPurAmount"));
        Assert.Equal("3", Site.Text(site.Get(Bse + "&Type=R"), "lblRedeemSettleDays"));
        Assert.Equal("Fixed,Capital Appreciation", Site.Text(site.Get(Bse + "&Type=SWP"), "lblSWPOptions"));
        Assert.Equal("Out Fixed,In Available", Site.Text(site.Get(Bse + "&Type=STP"), "lblSTPOptions"));
        var switchTab = site.Get(Bse + "&Type=Switch");
        Assert.Equal("02:30 PM", Site.Text(switchTab, "lblSwitchCutoffTime"));
        Assert.Equal("SwitchIn,SwitchOut", Site.Text(switchTab, "blSwitchOption"));

        // The lock-in period shown is table 4's, not the scheme row's.
        var others = site.ClickMenu(html, "8");
        // ClickMenu posts to the last URL fetched, here the Switch tab's, with the hidden fields
        // of the first page, and the result is read as the tab for menu value 8.
        Assert.Equal("36 Months", Site.Text(others, "lblLockInPeriodVal"));
        Assert.Equal("5", Site.Text(others, "lblRating"));
    }

    [Fact]
    public void ViewScheme_RtaSchemeShowsWebModeInactiveAndBlanks()
    {
        var site = Site.SignIn();
        var html = site.Get(Rta);
        Assert.Equal("InActive", Site.Text(html, "lblSchemeStatus"));
        Assert.Equal("Web", Site.Text(html, "lblTransactionMode"));
        Assert.Equal("", Site.Text(html, "lblSchemeTypeAllowed"));
        // Null, not "": this control is not rendered for the scheme at all, unlike the blank
        // labels around it.
        Assert.Null(Site.Text(html, "lblBSESchemeCodeVal"));
        Assert.Equal("", Site.Text(html, "lblLaunchDateVal")); // 01-01-1980
        Assert.Equal("", Site.Text(html, "lblNFOExecutionTime"));

        var purchase = site.Get(Rta + "&Type=P");
        Assert.Equal("01:15 PM", Site.Text(purchase, "lblCutOffTimeVal")); // 13:30 less 15 RTA minutes
        // This label is absent rather than blank, unlike the cut-off label above it.
        Assert.Null(Site.Text(purchase, "lblMaxPurAmount"));
        var redeem = site.Get(Rta + "&Type=R");
        Assert.Equal("", Site.Text(redeem, "lblRedeemSettleDays"));
        Assert.Null(Site.Text(redeem, "lblMaxRedeemAmount"));

        var others = site.ClickMenu(html, "8");
        Assert.Equal("", Site.Text(others, "lblRating"));
        Assert.Equal("", Site.Text(others, "lblLockInPeriodVal"));
        Assert.Equal("", Site.Text(others, "lblFMPMaturityDate"));
    }

    [Fact]
    public void ViewScheme_NseCutOffAndTheGroupsTransactionTypes()
    {
        Assert.Equal("02:15 PM", Site.Text(Site.SignIn().Get(Nse + "&Type=P"), "lblCutOffTimeVal")); // 45 NSE minutes
        // Group 2 allows only Purchase, so the other types render as menu items marked
        // disabled="true" before their text.
        var html = Site.SignIn(groupId: 2).Get(Bse);
        Assert.Equal("Purchase", Site.Text(html, "lblTransTypeAllowed"));
        Assert.Contains("disabled=\"true\">Redeem<", html);
    }

    [Fact]
    public void TypeInTheQuery_OpensThatTab()
    {
        var html = Site.SignIn().Get("Type=SIP");
        // Menu value 4 is the SIP tab, and the selected class shows that the query's Type chose
        // it. No SC or EC is sent here.
        Assert.Contains("class=\"level1 selected\" href=\"javascript:__doPostBack(&#39;mnViewScheme&#39;,&#39;4&#39;)\">SIP<", html);
        Assert.NotNull(Site.Text(html, "lblSIPMinEliAmtVal"));
        // Null shows that only the chosen tab's controls are rendered, not the general ones.
        Assert.Null(Site.Text(html, "lblLaunchDateVal"));
    }

    [Fact]
    public void MenuClick_SwitchesTabAndDisallowedTypesAreDisabled()
    {
        var site = Site.SignIn();
        var html = site.Get("Type=SIP");
        // This posts to the Type=SIP URL with that page's hidden fields, and the result shows the
        // Redeem tab's controls in place of SIP's.
        var redeem = site.ClickMenu(html, "3");
        Assert.NotNull(Site.Text(redeem, "lblRedeemCutOffTimeVal"));
        Assert.Null(Site.Text(redeem, "lblSIPMinEliAmtVal"));

        var rta = site.Get(Rta);
        Assert.Contains("disabled=\"true\">SIP<", rta);
        Assert.Contains("disabled=\"true\">Switch<", rta);
    }

    [Fact]
    public void FrequencyGrids_ShowReadableHeadersFrequenciesAndDates()
    {
        var site = Site.SignIn();
        var sip = Site.Grid(site.Get(Bse + "&Type=SIP"), "gvSIPFreqDetails");
        // Row 0 holds the th headers. Frequencies appear as GetFrequencyText words, and days as
        // ConvertSchemeDatesToText ordinals: 2, 13 and 23 give 2nd, 13th (tens digit 1) and 23rd.
        Assert.Equal(["Frequency", "SIP Dates", "Minimum Amount", "Minimum Gap (Days)"], sip[0]);
        Assert.Equal(["Monthly", "1st, 5th, 21st", "500.00", "30"], sip[1]);
        Assert.Equal(["Quarterly", "2nd, 13th, 23rd", "1500.00", "90"], sip[2]);

        Assert.Equal(["Fortnightly", "1st, 15th", "1000.00"], Site.Grid(site.Get(Bse + "&Type=STP"), "gvSTPFreqDetails")[1]);
        // The BSE-only column is hidden for other exchanges.
        Assert.Equal(["Monthly", "3rd, 28th", "1000.00"], Site.Grid(site.Get(Nse + "&Type=SIP"), "gvSIPFreqDetails")[1]);
    }

    [Fact]
    public void BankDetails_OnlyForAdminUsers()
    {
        // The bank label renders only when the session user is an admin; for others it is absent,
        // not blank.
        Assert.Equal("Sample Bank", Site.Text(Site.SignIn(admin: true).Get(Bse), "lblBankNameVal"));
        Assert.Null(Site.Text(Site.SignIn(admin: false).Get(Bse), "lblBankNameVal"));
    }

    [Fact]
    public void AdditionalInfoLink_OpensTheSchemeUrlAndIsHiddenWithoutOne()
    {
        var html = Site.SignIn().Get(Bse);
        // The pattern fixes the attribute order id, onclick, href. Group 1 is the onclick script
        // and group 2 is the link text.
        var link = Regex.Match(html, "<a id=\"hlkAdditionalSchemeInfo\" onclick=\"([^\"]*)\" href=\"#\">([^<]*)<");
        Assert.Equal("Additional Scheme Information", link.Groups[2].Value);
        // The second popup argument is checked only to be word characters.
        Assert.Matches(@"^javascript:return PopUpSchemeInfo\(&#39;https://example.com/schemes/eqts-gr&#39;,&#39;\w+&#39;\)$", link.Groups[1].Value);
        // Without a scheme URL the link is not rendered at all.
        Assert.DoesNotContain("hlkAdditionalSchemeInfo", Site.SignIn().Get(Rta));
    }

    [Fact]
    public void Failure_IsLoggedAndThePageRendersPartlyFilled()
    {
        // This path must match the site's ERROR_LOG_FILE setting, since ErrorLog.WriteLog appends
        // there.
        var log = Path.Combine(Root(), "src", "App_Data", "ErrorLog.txt");
        // Only text appended after this point is checked, so older log entries do not affect the
        // test.
        var before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
        // EC=abc does not parse as a number, and the expected entry names the page, Page_Load and
        // a message containing "format".
        var html = Site.SignIn().Get("SC=EQTS-GR&EC=abc");
        Assert.Equal("", Site.Text(html, "lblSchemeNameVal"));
        // The colour code row is still rendered, so the page shows what was filled before the
        // failure.
        Assert.NotNull(Site.Text(html, "lblColorCodeVal"));
        var entry = File.ReadAllText(log)[before..];
        Assert.Matches(@"^\d\d-\w{3}-\d{4} [\d:]{8} \| frmViewScheme.aspx \| Page_Load \| .*format", entry);
        Assert.Contains("BindSchemeDetails", entry); // the stack trace, as the setting says
    }

    static string Root()
    {
        // Walks up from the test binaries to the folder holding start.sh. At the root,
        // GetDirectoryName returns null and Path.Combine then throws, so a missing start.sh ends
        // in an exception rather than an endless loop.
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir)!;
        return dir;
    }
}
