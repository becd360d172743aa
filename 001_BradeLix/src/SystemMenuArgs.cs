/*
 * Event data classes for system and settings notifications: barcode length, page authority, report
 * tree list, product label formats and item groups, and VAT registration. Each derives from
 * EventArgs and stores its single constructor argument in a public field.
 */
using System;

namespace BradeLix
{
    public class BarcodeOfItemMayChangedArgs : EventArgs
    {
        public int BarcodeLength;

        public BarcodeOfItemMayChangedArgs(int barcodeLength)
        {
            this.BarcodeLength = barcodeLength;
        }
    }


    /// <summary>
    /// PageAuthorityChangedArgs and ReportTreeviewListChangedArg have the same shape, a single
    /// PageItems value, and differ only in their type, so handlers can be declared separately for
    /// each.
    /// </summary>
    public class PageAuthorityChangedArgs : EventArgs
    {
        public PageItems PageItem;

        public PageAuthorityChangedArgs(PageItems pageItem)
        {
            this.PageItem = pageItem;
        }
    }

    public class ReportTreeviewListChangedArg : EventArgs
    {
        public PageItems PageItem;

        public ReportTreeviewListChangedArg(PageItems pageItem)
        {
            this.PageItem = pageItem;
        }
    }

    public class ProductLabelFormatCreatedArg : EventArgs
    {
        public int FormatId;

        public ProductLabelFormatCreatedArg(int formatId)
        {
            this.FormatId = formatId;
        }
    }

    public class ProductLabelFormatChangedArg : EventArgs
    {
        public int FormatId;

        public ProductLabelFormatChangedArg(int formatId)
        {
            this.FormatId = formatId;
        }
    }

    public class ProductLabelItemGroupCreatedArg : EventArgs
    {
        public int ItemGroupId;

        public ProductLabelItemGroupCreatedArg(int itemGroupId)
        {
            this.ItemGroupId = itemGroupId;
        }
    }

    /// <summary>
    /// Has the same single int FormatId shape as the two ProductLabelFormat args above; only the
    /// class type tells these four apart.
    /// </summary>
    public class Cmd_OpenPageProductLabelFormatSettingArg : EventArgs
    {
        public int FormatId;

        public Cmd_OpenPageProductLabelFormatSettingArg(int formatId)
        {
            this.FormatId = formatId;
        }
    }

    public class Cmd_Rebuild_Item_PBL_cboProductLabelFormatArg : EventArgs
    {
        public int FormatId;

        public Cmd_Rebuild_Item_PBL_cboProductLabelFormatArg(int formatId)
        {
            this.FormatId = formatId;
        }
    }

    public class VatRegistrantChangedArg : EventArgs
    {
        public bool IsVatRegistrant;

        public VatRegistrantChangedArg(bool isVatRegistrant)
        {
            this.IsVatRegistrant = isVatRegistrant;
        }
    }
}
