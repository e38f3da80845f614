/*
 * Defines the tree a print request is serialized from. A task holds documents, each document holds
 * contents, and a content entry carries either a structured PrintData or an encryptedData string
 * next to its template URL and signature. PrintData nests recipient, sender, routing and
 * shipping-option parts down to single string leaves. With Newtonsoft's default settings, property
 * names are written as declared, so renaming one changes its JSON key.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// 打印任务模型
    /// </summary>
    public class PrintTask
    {
        public string taskID { get; set; }
        public bool preview { get; set; }
        public string printer { get; set; }
        public string previewType { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add documents without a null check; an unset
        /// task serializes an empty array rather than null.
        /// </summary>
        public List<PrintDocuments> documents { get; set; } = new List<PrintDocuments>();
    }

    public class PrintDocuments
    {
        public string documentID { get; set; }
        public List<PrintContents> contents { get; set; } = new List<PrintContents>();

    }

    public class PrintContents
    {
        public string templateURL { get; set; }
        public string signature { get; set; }
        /// <summary>
        /// BuildPersonalite leaves data null and fills encryptedData instead.
        /// </summary>
        public PrintData data { get; set; }
        public string encryptedData { get; set; }
    }

    public class PrintData
    {
        public Recipient Recipient { get; set; }
        public RoutingInfo RoutingInfo { get; set; }
        public PrinterSender Sender { get; set; }
        public ShippingOption ShippingOption { get; set; }
        public string WaybillCode { get; set; }
        public string PickupCode { get; set; }
        public string ItemName { get; set; }
    }

    public class Recipient
    {
        public PrintAddress Address { get; set; }
        public string Mobile { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    public class PrintAddress
    {
        public string City { get; set; }
        public string Detail { get; set; }
        public string District { get; set; }
        public string Province { get; set; }
        public string Town { get; set; }
    }

    public class RoutingInfo
    {
        public Consolidation Consolidation { get; set; }
        public PrintOrigin Origin { get; set; }
        public Sortation Sortation { get; set; }
        public string RouteCode { get; set; }
    }

    public class Consolidation
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }

    public class PrintOrigin
    {
        public string Code { get; set; }
    }

    public class Sortation
    {
        public string Name { get; set; }
    }

    public class PrinterSender
    {
        /// <summary>
        /// Reuses PrintAddress, so recipient and sender addresses share one shape.
        /// </summary>
        public PrintAddress Address { get; set; }
        public string Mobile { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    public class ShippingOption
    {
        public string Code { get; set; }
        public PrintServices Services { get; set; }
        public string Title { get; set; }
    }

    public class PrintServices
    {
        /// <summary>
        /// Each level is a separate nullable object, so reading SvcCod.Value needs every parent
        /// along ShippingOption.Services to be set.
        /// </summary>
        public SvcCod SvcCod { get; set; }
    }

    public class SvcCod
    {
        public string Value { get; set; }
    }


}
