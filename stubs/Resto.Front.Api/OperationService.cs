// Stand-in for the POS host's operation service: plain values that the example or a test sets.
using System;

namespace Resto.Front.Api
{
    public class OperationService : IOperationService
    {
        public Guid TerminalId { get; set; }
        public string TerminalName { get; set; }
        public string TerminalDescription { get; set; }
        public Guid OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationLegalName { get; set; }
        public string OrganizationAddress { get; set; }
        public string OrganizationLegalAddress { get; set; }
        public long OrganizationTaxNumber { get; set; }
        public string OrganizationUid { get; set; }
    }
}
