/*
 * Represents a form resource on the printer, and it reports printer-side information only while
 * its description is "Printer".
 */
using Quabedor.PrireVex.Core.Proxy;

namespace Quabedor.PrireVex.Core.Configuration.Resource
{
    public class Form : ResourceBase
    {
        public Form(FormListParser.FormItem item)
            : base(item.Name, 0, "Printer")
        { }
        public Form(string name) : base(name, 0, "Printer") { }
        /// <summary>
        /// A description other than "Printer" makes HavePrinterSideInfo return false.
        /// </summary>
        public Form(string name, int size, string description) : base(name, size, description) { }

        public override bool HavePrinterSideInfo
        {
            get
            {
                if(base.Description != "Printer")
                    return false;

                return true;
            }
        }
    }
}
