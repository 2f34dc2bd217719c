-- The MF database of the scheme page (MariaDB). One row of Scheme holds every one-row block of
-- GetSchemeDetails; the allowed transaction types and the frequency rows are child tables.
DROP PROCEDURE IF EXISTS GetSchemeDetails;
DROP TABLE IF EXISTS SchemeFrequency, SchemeTransType, Scheme;

CREATE TABLE Scheme (
  nSchemeId INT AUTO_INCREMENT PRIMARY KEY,
  nExchangeCode INT NOT NULL, sExchangeName VARCHAR(10), sSchemeCode VARCHAR(20) NOT NULL,
  sSchemeName VARCHAR(200), sAMCName VARCHAR(200), sAMCCode VARCHAR(20), sPlanName VARCHAR(100),
  sColorDescription VARCHAR(100), sColorHexCode VARCHAR(10), sOptionName VARCHAR(100), sSubOptionName VARCHAR(100),
  sNAV VARCHAR(20), dtNAVDate DATETIME, sAMCSchemeCode VARCHAR(20), sRTASchemeCode VARCHAR(20), sISIN VARCHAR(12),
  nDeleteFlag INT, sTransactionMode VARCHAR(2), bNFO BOOLEAN, bTaxSaving BOOLEAN, sNSETokenNo VARCHAR(20),
  sBSEUniqueNo VARCHAR(20), sURL VARCHAR(300), sRatingAgency VARCHAR(100), nRating INT, bNRIAllowed BOOLEAN,
  dtNFOExecutionDate DATETIME, dtFMPMaturityDate DATETIME, sLockInPeriod VARCHAR(50),
  dtLaunchDate DATETIME, dtEndDate DATETIME, sFundManagerName VARCHAR(200), sBenchmarkIndex VARCHAR(200),
  sAssetAllocationDetails VARCHAR(500), sSchemeBankName VARCHAR(200), sSchemeBankBranch VARCHAR(200),
  sSchemeBankAccountNo VARCHAR(30), sIFSCCode VARCHAR(11), nUnitFaceValue DECIMAL(10,2), sBankTransferInFavourOf VARCHAR(200),
  nEntryLoad DECIMAL(5,2), sEntryLoadInstruction VARCHAR(500), nExitLoad DECIMAL(5,2), sExitLoadInstruction VARCHAR(500),
  sDividendPolicy VARCHAR(200), sDividendDeclareDate VARCHAR(50),
  sHoldingMode VARCHAR(50), sBusinessDay VARCHAR(50), sExpenses VARCHAR(100), sRemark VARCHAR(500), sOtherLockInPeriod VARCHAR(50),
  sPurchaseCutOffTime VARCHAR(5), nMinPurchaseAmountForNewInvestors DECIMAL(15,2), nPurchaseMultiplesAmountForNewInvestors DECIMAL(15,2),
  nAdditionAllInvestmentMultiplesForExistingInvestors DECIMAL(15,2), nAddInInvestmentAmountForExistingInvestors DECIMAL(15,2),
  nMaxPurchaseAmount DECIMAL(15,2),
  sRedeemCutOffTime VARCHAR(5), nMinRedeemAmount DECIMAL(15,2), nRedeemMultiplesAmount DECIMAL(15,2), nMinBalanceAmount DECIMAL(15,2),
  nMinRedeemUnits DECIMAL(15,3), nRedeemMultiplesUnits DECIMAL(15,3), nMinBalanceUnits DECIMAL(15,3), nMaxRedeemAmount DECIMAL(15,2),
  nMaxRedeemUnits DECIMAL(15,3), nRedeemSettlementDays INT,
  sSIPMinEligibleAmount VARCHAR(20),
  sSWPFixedFlag VARCHAR(1), sSWPCapAppFlag VARCHAR(1), sSWPMinBalanceAmount VARCHAR(20),
  sSTPOutFixedFlag VARCHAR(1), sSTPOuCapAppFlag VARCHAR(1), sSTPInFlag VARCHAR(1), sSTPMinBalanceAmount VARCHAR(20),
  sSwitchCutoffTime VARCHAR(5), nSwitchSettlementDays INT, bSwitchInFlag BOOLEAN, bSwitchOutFlag BOOLEAN,
  UNIQUE KEY (nExchangeCode, sSchemeCode)
);

-- The transaction types (P, R, SIP, SWP, STP, Switch) that a user group may use on a scheme.
CREATE TABLE SchemeTransType (
  nId INT AUTO_INCREMENT PRIMARY KEY,
  nSchemeId INT NOT NULL REFERENCES Scheme (nSchemeId),
  nGroupId INT NOT NULL, sTransType VARCHAR(10) NOT NULL, nFlag INT NOT NULL
);

-- SIP, SWP and STP frequencies: sDates holds days of the month, such as "1,5,21"; nMinGap is
-- BSE's only.
CREATE TABLE SchemeFrequency (
  nId INT AUTO_INCREMENT PRIMARY KEY,
  nSchemeId INT NOT NULL REFERENCES Scheme (nSchemeId),
  sTransType VARCHAR(10) NOT NULL, sFreq VARCHAR(1), sDates VARCHAR(100), nMinAmount DECIMAL(15,2), nMinGap INT
);

DELIMITER //
-- Fourteen result sets in the order that frmViewScheme reads. Status 'A' takes active and
-- inactive schemes alike, any other status active ones only.
CREATE PROCEDURE GetSchemeDetails(p_nExchangeCode INT, p_sSchemeCode VARCHAR(20), p_sStatus VARCHAR(1), p_nGroupId INT)
BEGIN
  DECLARE v_nSchemeId INT;
  SELECT nSchemeId INTO v_nSchemeId FROM Scheme
   WHERE nExchangeCode = p_nExchangeCode AND sSchemeCode = p_sSchemeCode AND (p_sStatus = 'A' OR nDeleteFlag = 1);

  SELECT sSchemeName, sAMCName, sAMCCode, sPlanName, sColorDescription, sColorHexCode, sOptionName, sSubOptionName,
         sNAV, dtNAVDate, sAMCSchemeCode, sRTASchemeCode, sExchangeName, sISIN, sSchemeCode, nDeleteFlag,
         sTransactionMode, bNFO, bTaxSaving, sNSETokenNo, sBSEUniqueNo, sURL, sRatingAgency, nRating, bNRIAllowed,
         dtNFOExecutionDate, dtFMPMaturityDate, sLockInPeriod
    FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sTransType, nFlag FROM SchemeTransType WHERE nSchemeId = v_nSchemeId AND nGroupId = p_nGroupId ORDER BY nId;
  SELECT dtLaunchDate, dtEndDate, sFundManagerName, sBenchmarkIndex, sAssetAllocationDetails, sSchemeBankName,
         sSchemeBankBranch, sSchemeBankAccountNo, sIFSCCode, nUnitFaceValue, sBankTransferInFavourOf
    FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT nEntryLoad, sEntryLoadInstruction, nExitLoad, sExitLoadInstruction, sDividendPolicy, sDividendDeclareDate
    FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sHoldingMode, sBusinessDay, sExpenses, sRemark, sOtherLockInPeriod AS sLockInPeriod
    FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sPurchaseCutOffTime, nMinPurchaseAmountForNewInvestors, nPurchaseMultiplesAmountForNewInvestors,
         nAdditionAllInvestmentMultiplesForExistingInvestors, nAddInInvestmentAmountForExistingInvestors, nMaxPurchaseAmount
    FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sRedeemCutOffTime, nMinRedeemAmount, nRedeemMultiplesAmount, nMinBalanceAmount, nMinRedeemUnits,
         nRedeemMultiplesUnits, nMinBalanceUnits, nMaxRedeemAmount, nMaxRedeemUnits, nRedeemSettlementDays AS nSettlementDays
    FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sSIPMinEligibleAmount FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sFreq AS sSIPFreq, sDates AS sSIPDates, nMinAmount AS nSIPMinAmount, nMinGap AS nSIPMinGap
    FROM SchemeFrequency WHERE nSchemeId = v_nSchemeId AND sTransType = 'SIP' ORDER BY nId;
  SELECT sSWPFixedFlag, sSWPCapAppFlag, sSWPMinBalanceAmount FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sFreq AS sSWPFreq, sDates AS sSWPDates, nMinAmount AS nSWPMinAmount
    FROM SchemeFrequency WHERE nSchemeId = v_nSchemeId AND sTransType = 'SWP' ORDER BY nId;
  SELECT sSTPOutFixedFlag, sSTPOuCapAppFlag, sSTPInFlag, sSTPMinBalanceAmount FROM Scheme WHERE nSchemeId = v_nSchemeId;
  SELECT sFreq AS sSTPFreq, sDates AS sSTPDates, nMinAmount AS nSTPMinAmount
    FROM SchemeFrequency WHERE nSchemeId = v_nSchemeId AND sTransType = 'STP' ORDER BY nId;
  SELECT sSwitchCutoffTime, nSwitchSettlementDays AS nSettlementDays, bSwitchInFlag, bSwitchOutFlag
    FROM Scheme WHERE nSchemeId = v_nSchemeId;
END //
DELIMITER ;
