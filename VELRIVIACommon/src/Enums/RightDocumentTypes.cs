/*
 * Flags form of the rights levels, so rights combine: Read | Write is 6, and each member carries
 * its back office code.
 */
using System;
namespace VELRIVIA.Common.Enums
{
[Flags]
public enum RightDocumentTypes 
{
[BackOfficeCode("Remove")]
Remove = 16,
[BackOfficeCode("Archive")]
Archive = 8,
[BackOfficeCode("Write")]
Write = 4,
[BackOfficeCode("Read")]
Read = 2,
[BackOfficeCode("None")]
None = 0,
}
}
