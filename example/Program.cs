using System;
using Plugin.App;
using Resto.Front.Api;

namespace Example
{
    /// <summary>
    /// Does the POS host's part: hands the plug-in the host's terminal and keeps it loaded until Enter.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var operationService = new OperationService
            {
                TerminalId = Guid.Parse(args[0]),
                TerminalName = "Example terminal",
                OrganizationId = Guid.Parse(args[1]),
                OrganizationName = "Example organization"
            };
            using (new WidgetPlugin(operationService))
            {
                Console.WriteLine("Plugin.App runs; press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
