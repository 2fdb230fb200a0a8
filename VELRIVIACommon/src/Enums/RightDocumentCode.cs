/*
 * Lists the document kinds that rights apply to, each tagged with the lowercase code the back
 * office uses for it.
 */
namespace VELRIVIA.Common.Enums
{
public enum RightDocumentCode
{
/// <summary>
/// Values follow member order from zero, so inserting a member shifts every later value.
/// </summary>
[BackOfficeCode("inventory")]
Inventory,
[BackOfficeCode("none")] 
None,
[BackOfficeCode("workorder")]
WorkOrder,
[BackOfficeCode("workrequest")]
WorkRequest,
[BackOfficeCode("workrequesttoworkorder")]
WorkRequestToWorkOrder,
[BackOfficeCode("asset")]
Asset,
[BackOfficeCode("partmovement")]
PartMovement,
[BackOfficeCode("workrequestvalidation")]
WorkRequestValidation
}
}
