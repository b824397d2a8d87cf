// Stand-in for the POS host's API (Resto.Front.Api), not published where this builds: only what the plug-in reads.
using System;

namespace Resto.Front.Api
{
    public interface IOperationService
    {
        Guid TerminalId { get; }
        string TerminalName { get; }
        string TerminalDescription { get; }
        Guid OrganizationId { get; }
        string OrganizationName { get; }
        string OrganizationLegalName { get; }
        string OrganizationAddress { get; }
        string OrganizationLegalAddress { get; }
        long OrganizationTaxNumber { get; }
        string OrganizationUid { get; }
    }
}
