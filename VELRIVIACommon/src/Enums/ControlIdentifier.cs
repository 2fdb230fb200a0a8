/*
 * Declares the identifiers of the program's controls as one enum whose members carry up to three
 * attributes: a BackOfficeCode string, a RightDocumentCodes value taken from RightDocumentCode,
 * and a ControlType taken from the small enum at the end of the file. The enums hold no logic; any
 * behaviour comes from code that reads these attributes off a member, so a member without a given
 * attribute gives that code nothing to find. Members take implicit integers in declaration order,
 * starting with None at 0, which ties every value to its position in the list.
 */
namespace VELRIVIA.Common.Enums
{
    /// <summary>
    /// No member sets an explicit value, so each member's integer is its position: None is 0,
    /// HmmWorkOrderList 1, HmmWorkRequestList 2, and so on. Inserting or removing a member anywhere
    /// but the end shifts every later integer, so any number already stored or sent would then name
    /// a different member.
    /// </summary>
    public enum ControlIdentifier
    {
        /// <summary>
        /// None is 0 and therefore the value of default(ControlIdentifier) and of any unset field
        /// of this type; it carries no attributes.
        /// </summary>
        None,
        /// <summary>
        /// A member with all three attributes: Navigation as its control type, WorkOrder as its
        /// right document code and R_WOsList as its back-office code. Ten members carry
        /// ControlType.Navigation: the four Hmm list members and the six Cxm members further down.
        /// </summary>
        [ControlType(ControlType.Navigation)]
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WOsList")]
        HmmWorkOrderList,
        [ControlType(ControlType.Navigation)]
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqsList")]
        HmmWorkRequestList,
        /// <summary>
        /// From here on most members have no ControlType attribute, so a lookup of that attribute
        /// on them finds none, which is not the same as finding ControlType.Default.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_CreateWReq")]
        HmmWorkRequestCreate,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_CreateWO")]
        HmmWorkOrderCreate,
        /// <summary>
        /// HmmMeasurements and HmmMeters carry only a back-office code and no right document code.
        /// </summary>
        [BackOfficeCode("R_Measurements")]
        HmmMeasurements,
        [BackOfficeCode("R_Meters")]
        HmmMeters,
        [ControlType(ControlType.Navigation)]
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_BOInventoryList")]
        HmmInventoryList,
        [ControlType(ControlType.Navigation)]
        [RightDocumentCodes(RightDocumentCode.Asset)]
        [BackOfficeCode("R_AssetList")]
        HmmAssetList,
        /// <summary>
        /// The part-movement members are not tagged alike: HmmPartMovementCreate and
        /// HsmPartMovementCreateIn have only a back-office code, while the Out and Inventory
        /// variants also carry RightDocumentCode.PartMovement.
        /// </summary>
        [BackOfficeCode("R_CreatePartMovement")]
        HmmPartMovementCreate,
        [RightDocumentCodes(RightDocumentCode.PartMovement)]
        [BackOfficeCode("R_CreatePartMovementOut")]
        HsmPartMovementCreateOut,
        [BackOfficeCode("R_CreatePartMovementIn")]
        HsmPartMovementCreateIn,
        [RightDocumentCodes(RightDocumentCode.PartMovement)]
        [BackOfficeCode("R_CreatePartMovementInventory")]
        HsmPartMovementCreateInventory,
        [BackOfficeCode("R_Ubleam")]
        HmmUbleam,
        /// <summary>
        /// The TabWO members from here to TabWORelatedFiles each carry RightDocumentCode.WorkOrder
        /// plus their own back-office code; three more TabWO file members sit near the end of the
        /// enum instead of here.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WODiagnosises")]
        TabWODiagnosises,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_Info")]
        TabWOInfo,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoParts")]
        TabWOPartList,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoTechnicians")]
        TabWOTechnician,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_Tasks")]
        TabWOTaskList,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_Files")]
        TabWOFileList,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoMeters")]
        TabWOMeter,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoAssetSafetyNotes")]
        TabWOAssetSafetyNotes,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_Report")]
        TabWOReport,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_Downtime")]
        TabWODowntime,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_Signatures")]
        TabWOSignatures,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_RelatedFiles")]
        TabWORelatedFiles,
        /// <summary>
        /// TabWReqCardInformation, like TabWReqWorkOrders below, has a right document code but no
        /// back-office code.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        TabWReqCardInformation,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTabDetail")]
        TabWReqCardDetail,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTabFile")]
        TabWReqFileList,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTabRecipient")]
        TabWReqRecipient,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTabReport")]
        TabWReqReport,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTabMeter")]
        TabWReqMeter,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        TabWReqWorkOrders,
        /// <summary>
        /// Both back-office inventory tabs carry RightDocumentCode.Inventory, and their codes,
        /// R_BackOfficeInventory_Info and R_InventoryBlocHeader, do not follow the member names.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_BackOfficeInventory_Info")]
        TabBackOfficeInventoryInfo,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocHeader")]
        TabBackOfficeInventoryParts,
        /// <summary>
        /// The five TabAsset members carry only RightDocumentCode.Asset, with no back-office code.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.Asset)]
        TabAssetInfo,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        TabAssetAdditionalFields,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        TabAssetFiles,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        TabAssetInventory,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        TabAssetHistory,
        /// <summary>
        /// The five TabAppMovement members carry no attributes at all, so every attribute lookup on
        /// them finds nothing.
        /// </summary>
        TabAppMovementOutInfo,
        TabAppMovementOutContext,
        TabAppMovementInInfo,
        TabAppMovementInContext,
        TabAppMovementInventoryInfo,
        /// <summary>
        /// CxmSettings, CxmLogs and CxmNetwork are navigation controls with a back-office code but
        /// no right document code.
        /// </summary>
        [ControlType(ControlType.Navigation)]
        [BackOfficeCode("R_Settings")]
        CxmSettings,
        [ControlType(ControlType.Navigation)]
        [BackOfficeCode("R_Logs")]
        CxmLogs,
        [ControlType(ControlType.Navigation)]
        [BackOfficeCode("R_Network")]
        CxmNetwork,
        /// <summary>
        /// CxmInfoBO sits among the Cxm members yet carries no attributes.
        /// </summary>
        CxmInfoBO,
        /// <summary>
        /// The attributes here are listed in a different order than above; attribute order in C#
        /// does not change which attributes a member has.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_SyncWOS")]
        [ControlType(ControlType.Navigation)]
        CxmSyncWorkOrders,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_SendWorkRequest")]
        [ControlType(ControlType.Navigation)]
        CxmSyncWorkRequest,
        /// <summary>
        /// CxmSyncParts sets RightDocumentCode.None explicitly, which differs from members with no
        /// RightDocumentCodes attribute at all: a lookup here finds the attribute and reads None
        /// from it, while on those members it finds nothing.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.None)]
        [BackOfficeCode("R_Parts")]
        [ControlType(ControlType.Navigation)]
        CxmSyncParts,
        /// <summary>
        /// The EdtWO members each carry RightDocumentCode.WorkOrder and a back-office code, and the
        /// code is not always built from the member name.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoCode")]
        EdtWOCode,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoName")]
        EdtWOTitle,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoCostCenter")]
        EdtWOCostCenter,
        /// <summary>
        /// EdtWOLocation maps to R_WoAsset, not to a location code, so a back-office code must be
        /// read from the attribute and cannot be derived from the member name.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoAsset")]
        EdtWOLocation,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoComponent")]
        EdtWOComponent,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoDueStartDate")]
        EdtWODueStartDate,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoReportComponent")]
        EdtWOReportComponent,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoReportObservation")]
        EdtWOReportObservation,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTitle")]
        EdtWreqTitle,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqLocation")]
        EdtWreqLocation,
        /// <summary>
        /// EdtWreqLocation and EdtWreqLocalisation are separate members with separate codes,
        /// R_WReqLocation and R_WReqLocalisation.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqLocalisation")]
        EdtWreqLocalisation,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqDescription")]
        EdtWreqDescription,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqCostCenter")]
        EdtWreqCostCenter,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqComponent")]
        EdtWreqComponent,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqDueStartDate")]
        EdtWreqDueStartDate,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqIncidentStartDate")]
        EdtWreqIncidentStartDate,
        /// <summary>
        /// These members start with a lower-case letter while their neighbours do not; lookups by
        /// name such as Enum.Parse are case-sensitive unless told to ignore case, so the names must
        /// be matched exactly as written.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WrReportComment")]
        edtWreqReportComment,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WrReportComponent")]
        cmbWreqReportComponent,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WrReportCause")]
        cmbWreqReportCause,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WrReportRemedy")]
        cmbWreqReportRemedy,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WrReport")]
        EdtWreqReport,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WrReportObservation")]
        edtWreqReportObservation,
        /// <summary>
        /// Of the AppMvt members only AppMvtStore carries an attribute, a back-office code;
        /// AppMvtPart through AppMvtWorkType carry none.
        /// </summary>
        [BackOfficeCode("R_AppMvtStore")]
        AppMvtStore,
        AppMvtPart,
        AppMvtWorkOrder,
        AppMvtCostCenter,
        AppMvtAsset,
        AppMvtComponent,
        AppMvtWorkType,
        /// <summary>
        /// CmbWOWorkType maps to R_WoActivity and CmbWOTechnology to R_WoTechno, further cases
        /// where the code departs from the member name.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoActivity")]
        CmbWOWorkType,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoTechno")]
        CmbWOTechnology,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoReport")]
        CmbWOReport,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoComment")]
        CmbWOComment,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoPriority")]
        CmbWOPriority,
        /// <summary>
        /// CmbWOIssuer maps to R_WoRequester.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoRequester")]
        CmbWOIssuer,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoRecipient")]
        CmbWORecipient,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoState")]
        CmbWOState,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoClosure")]
        ChkWOClosure,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoAssetOperatingStatus")]
        CmbWOAssetOperatingStatus,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoComponentOperatingStatus")]
        CmbWOComponentOperatingStatus,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoBody")]
        CmbWOBody,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoCause")]
        CmbWOCause,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoReportCause")]
        CmbWOReportCause,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoEffect")]
        CmbWOEffect,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoInfoEffect")]
        CmbWOInfoEffect,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoRemedy")]
        CmbWORemedy,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoReportRemedy")]
        CmbWOReportRemedy,
        /// <summary>
        /// The CmbWReq members parallel several CmbWO ones but carry RightDocumentCode.WorkRequest
        /// and R_WReq codes.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqEffect")]
        CmbWReqEffect,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqPriority")]
        CmbWReqPriority,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqRequester")]
        CmbWReqRequester,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqRecipient")]
        CmbWReqRecipient,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTechnology")]
        CmbWReqTechnology,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqWorkType")]
        CmbWReqWorkType,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqAssetOperatingStatus")]
        CmbWReqAssetOperatingStatus,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqComponentOperatingStatus")]
        CmbWReqComponentOperatingStatus,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqType")]
        CmbWReqType,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqBody")]
        CmbWReqBody,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqCause")]
        CmbWReqCause,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqRemedy")]
        CmbWReqRemedy,
        /// <summary>
        /// CmbInventoryState is the only Cmb member with RightDocumentCode.Inventory.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocHeaderState")]
        CmbInventoryState,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_TakePhoto")]
        BtnWorkOrderTakePhoto,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_EnterSignature")]
        BtnEnterSignature,
        /// <summary>
        /// The six work order card quick-action buttons, with and without App in the name, carry
        /// RightDocumentCode.WorkOrder but no back-office code; the same holds for the five work
        /// request quick actions below.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        BtnAppWorkOrderCardQuickAction1,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        BtnAppWorkOrderCardQuickAction2,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        BtnAppWorkOrderCardQuickAction3,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        BtnWorkOrderCardQuickAction1,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        BtnWorkOrderCardQuickAction2,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        BtnWorkOrderCardQuickAction3,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoPartsQuantity")]
        BtnWorkOrderPartsQuantity,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoTechniciansInterventionTime")]
        BtnWorkOrderTechniciansInterventionTime,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoMetersNewValue")]
        BtnWorkOrderMetersNewValue,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoMetersNewValueDate")]
        BtnWorkOrderMetersNewValueDate,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqTakePhoto")]
        BtnWorkRequestTakePhoto,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        BtnWorkRequestCardQuickAction1,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        BtnWorkRequestCardQuickAction2,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        BtnWorkRequestCardQuickAction3,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        BtnWorkRequestCardQuickAction4,
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        BtnWorkRequestCardQuickAction5,
        /// <summary>
        /// The back-office inventory labels here and the Label inventory members below carry
        /// RightDocumentCode.Inventory, while the LabWorkOrder members between them carry
        /// WorkOrder; both the Lab and Label prefixes occur.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_BOInventoryCreationDate")]
        LabBackOfficeInventoryCreationDate,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_BOInventoryName")]
        LabBackOfficeInventoryName,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoMetersOldValue")]
        LabWorkOrderMetersOldValue,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoMetersOldValueDate")]
        LabWorkOrderMetersOldValueDate,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoPartsStore")]
        LabWorkOrderPartsStore,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoPartName")]
        LabWorkOrderPartName,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocHeaderCode")]
        LabelInventoryCode,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocHeaderDesignation")]
        LabelInventoryDesignation,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocHeaderStorageLocation")]
        LabelInventoryStorageLocation,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocHeaderCreationDate")]
        LabelInventoryCreationDate,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocInventoryCode")]
        LabelInventoryPartCode,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocInventoryDesignation")]
        LabelInventoryPartDesignation,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocInventoryStorageLocation")]
        LabelInventoryPartStorageLocation,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocInventoryReadingDate")]
        LabelInventoryPartReadingDate,
        [RightDocumentCodes(RightDocumentCode.Inventory)]
        [BackOfficeCode("R_InventoryBlocInventoryReadingQuantity")]
        LabelInventoryPartReadingQuantity,
        /// <summary>
        /// LabWorkRequestCreationDate is the only label with RightDocumentCode.WorkRequest.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_WReqCreationDate")]
        LabWorkRequestCreationDate,
        /// <summary>
        /// The nine LabAsset members carry only RightDocumentCode.Asset, with no back-office code.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetParent,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetCode,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetName,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetFamily,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetCriticality,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetBrand,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetModel,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetSerialNumber,
        [RightDocumentCodes(RightDocumentCode.Asset)]
        LabAssetState,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoPartsAchieved")]
        ChbWorkOrderPartsAchieved,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_WoTechniciansAchieved")]
        ChbWorkOrderTechniciansAchieved,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_SpentTime")]
        PanWOSpentTime,
        /// <summary>
        /// TabWOAssetFiles, TabWOPreventiveMaintenanceFiles and TabWOWorkRequestFiles follow the
        /// same WorkOrder pattern as the earlier TabWO members; placed here near the end, they
        /// leave the integers of every earlier member unchanged.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_TabWOAssetFiles")]
        TabWOAssetFiles,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_TabWOPreventiveMaintenanceFiles")]
        TabWOPreventiveMaintenanceFiles,
        [RightDocumentCodes(RightDocumentCode.WorkOrder)]
        [BackOfficeCode("R_TabWOWorkRequestFiles")]
        TabWOWorkRequestFiles,
        /// <summary>
        /// LPWorkRequestToWorkOrder is the last member; members added after it keep all existing
        /// integers as they are.
        /// </summary>
        [RightDocumentCodes(RightDocumentCode.WorkRequest)]
        [BackOfficeCode("R_LPressWorkRequestToWorkOrder")]
        LPWorkRequestToWorkOrder,
    }

    /// <summary>
    /// Supplies the values for the ControlType attribute used on ControlIdentifier members.
    /// </summary>
    public enum ControlType
    {
        /// <summary>
        /// Default is 0, so default(ControlType) is Default; no ControlIdentifier member names it
        /// in an attribute, only Navigation appears.
        /// </summary>
        Default,
        Navigation,
    }
}
