/*
 * Builds the Terminal message model from the host's terminal and organization fields, copied one
 * to one, plus a block naming this plug-in.
 */
using System;
using Plugin.App.Models.MQModel;
using Resto.Front.Api;

namespace Plugin.App.Wpf.Extension
{
    public static class OperationServiceExtension
    {
        /// <summary>
        /// Fixed id sent in every terminal's plug-in block; only the name and version vary with the
        /// build.
        /// </summary>
        private static readonly Guid PluginId = new Guid("ed7376f2-63b4-4b89-a515-18f26be6b916");

        public static Terminal GetMqTerminal(this IOperationService operationService)
        {
            // Read from this assembly, not the host's, so Name and Version describe the plug-in;
            // Version.ToString gives all four parts, as in 1.2.0.0.
            var assembly = typeof(OperationServiceExtension).Assembly.GetName();
            return new Terminal
            {
                Id = operationService.TerminalId,
                Name = operationService.TerminalName,
                Description = operationService.TerminalDescription,
                Organization = new Organization
                {
                    Id = operationService.OrganizationId,
                    Name = operationService.OrganizationName,
                    LegalName = operationService.OrganizationLegalName,
                    Address = operationService.OrganizationAddress,
                    LegalAddress = operationService.OrganizationLegalAddress,
                    TaxNumber = operationService.OrganizationTaxNumber,
                    IikoUid = operationService.OrganizationUid
                },
                Plugin = new Models.MQModel.Plugin { Id = PluginId, Name = assembly.Name, Version = assembly.Version.ToString() }
            };
        }
    }
}
