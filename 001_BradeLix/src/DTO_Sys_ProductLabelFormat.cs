/*
 * Reads and deletes the product label formats of sys_product_label_format, one column per call,
 * keyed by the int format_id. Each getter is a separate lookup through a DTO_BASE helper suited to
 * the column's type (string, int, boolean or decimal), all on the shared Connection and
 * Transaction. Reading every setting of one format therefore makes one query per setting.
 */
using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sys_product_label_format table: how product labels are laid out on a
    /// sheet (format_id serial, format_name, size_id of the paper, column_no and row_no of labels,
    /// the page and label margins, line_spacing, which parts are shown, their fonts, barcode_size,
    /// and whether the price is that of a customer type, price_customer_type).
    /// </summary>
    public class DTO_Sys_ProductLabelFormat : DTO_BASE
    {
        public DTO_Sys_ProductLabelFormat()
        {
            TableName = "sys_product_label_format";
            // Unlike sys_person, this table names a serial key column, format_id, which every
            // method here takes as an int.
            SerialFieldName = "format_id";
        }

        public bool FormatIdExists(int formatId)
        {
            // The int id is turned into text because IsDataExists takes the value as a string.
            return IsDataExists("format_id", formatId.ToString());
        }

        public bool Delete(int formatId)
        {
            // Unlike DeletePerson, this returns true only when at least one row was deleted, so an
            // id with no row gives false.
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM sys_product_label_format WHERE format_id=@format_id",
                UTIL_DbCommand.Param("format_id", formatId)) > 0;
        }

        /// <summary>
        /// The paper is kept as a size_id and the layout as separate column and row counts, each
        /// read by its own call.
        /// </summary>
        public string GetFormatName(int formatId) { return get_field_value_string("format_name", "format_id", formatId); }
        public int GetSizeId(int formatId) { return get_field_value_int32("size_id", "format_id", formatId); }
        public int GetColumnNo(int formatId) { return get_field_value_int32("column_no", "format_id", formatId); }
        public int GetRowNo(int formatId) { return get_field_value_int32("row_no", "format_id", formatId); }

        /// <summary>
        /// Each side of the page margin and of the per-label margin is a column of its own, read as
        /// a whole number, as is the line spacing.
        /// </summary>
        public int GetPageMarginLeft(int formatId) { return get_field_value_int32("page_margin_left", "format_id", formatId); }
        public int GetPageMarginRight(int formatId) { return get_field_value_int32("page_margin_right", "format_id", formatId); }
        public int GetPageMarginTop(int formatId) { return get_field_value_int32("page_margin_top", "format_id", formatId); }
        public int GetPageMarginBottom(int formatId) { return get_field_value_int32("page_margin_bottom", "format_id", formatId); }
        public int GetLabelMarginLeft(int formatId) { return get_field_value_int32("label_margin_left", "format_id", formatId); }
        public int GetLabelMarginRight(int formatId) { return get_field_value_int32("label_margin_right", "format_id", formatId); }
        public int GetLabelMarginTop(int formatId) { return get_field_value_int32("label_margin_top", "format_id", formatId); }
        public int GetLabelMarginBottom(int formatId) { return get_field_value_int32("label_margin_bottom", "format_id", formatId); }
        public int GetLineSpacing(int formatId) { return get_field_value_int32("line_spacing", "format_id", formatId); }

        /// <summary>
        /// Each part of the label has its own boolean flag, read separately from the font settings
        /// below.
        /// </summary>
        public bool ShowShopName(int formatId) { return get_field_value_boolean("show_shop_name", "format_id", formatId); }
        public bool ShowProductName(int formatId) { return get_field_value_boolean("show_product_name", "format_id", formatId); }
        public bool ShowBarcode(int formatId) { return get_field_value_boolean("show_barcode", "format_id", formatId); }
        public bool ShowBarcodeText(int formatId) { return get_field_value_boolean("show_barcode_text", "format_id", formatId); }
        public bool ShowPrice(int formatId) { return get_field_value_boolean("show_price", "format_id", formatId); }
        public bool ShowUnit(int formatId) { return get_field_value_boolean("show_unit", "format_id", formatId); }

        /// <summary>
        /// Each text part has a font name, a style held as a string and a size held as a decimal,
        /// so a fractional size such as 8.5 is kept as it is.
        /// </summary>
        public string GetShopNameFontName(int formatId) { return get_field_value_string("shop_name_font_name", "format_id", formatId); }
        public string GetShopNameFontStyle(int formatId) { return get_field_value_string("shop_name_font_style", "format_id", formatId); }
        public decimal GetShopNameFontSize(int formatId) { return get_field_value_decimal("shop_name_font_size", "format_id", formatId); }
        public string GetProductNameFontName(int formatId) { return get_field_value_string("product_name_font_name", "format_id", formatId); }
        public string GetProductNameFontStyle(int formatId) { return get_field_value_string("product_name_font_style", "format_id", formatId); }
        public decimal GetProductNameFontSize(int formatId) { return get_field_value_decimal("product_name_font_size", "format_id", formatId); }
        /// <summary>
        /// The barcode has only a size, held as an int, and no font settings.
        /// </summary>
        public int GetBarcodeSize(int formatId) { return get_field_value_int32("barcode_size", "format_id", formatId); }

        /// <summary>
        /// The flag read here and the customer type from GetPriceCustomerType belong together but
        /// are fetched by two separate lookups.
        /// </summary>
        public bool IsPriceByCustomerType(int formatId) { return get_field_value_boolean("price_by_customer_type", "format_id", formatId); }
        public string GetPriceCustomerType(int formatId) { return get_field_value_string("price_customer_type", "format_id", formatId); }
        public string GetPriceFontName(int formatId) { return get_field_value_string("price_font_name", "format_id", formatId); }
        public string GetPriceFontStyle(int formatId) { return get_field_value_string("price_font_style", "format_id", formatId); }
        public decimal GetPriceFontSize(int formatId) { return get_field_value_decimal("price_font_size", "format_id", formatId); }
    }
}
