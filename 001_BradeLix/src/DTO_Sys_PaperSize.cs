/*
 * Looks up one paper size row in sys_paper_size by its size_id and returns its name, dimensions,
 * unit and system flag, converting the dimensions between inches and millimetres on demand. Each
 * getter queries a single field. The conversion methods call GetUnit and then GetWidth or
 * GetHeight, so each conversion makes two lookups. A unit of "in" in any case means inches to the
 * converters, and every other unit is treated as millimetres. GetFullSizeName reads the whole row
 * at once to build a display string.
 */
using System;
using System.Data;

namespace BradeLix
{
    public class DTO_Sys_PaperSize : DTO_BASE
    {
        public DTO_Sys_PaperSize():base()
        {
            TableName = "sys_paper_size";
            // The getters and Delete use this column as the key for every lookup.
            SerialFieldName = "size_id";
        }

        public string GetSizeName(int sizeId)
        {
            return get_field_value_string("size_name", SerialFieldName, sizeId);
        }

        public decimal GetWidth(int sizeId)
        {
            return get_field_value_decimal("width", SerialFieldName, sizeId);
        }

        public decimal GetHeight(int sizeId)
        {
            return get_field_value_decimal("height", SerialFieldName, sizeId);
        }

        public string GetUnit(int sizeId)
        {
            return get_field_value_string("unit", SerialFieldName, sizeId);
        }

        public int GetWidthInMillimetres(int sizeId)
        {
            int width=0;
            // Inches are multiplied by 25.4 in float and rounded to a whole millimetre; for
            // example, 8.5 in gives 215.9, which rounds to 216. Math.Round rounds half to even by
            // default, so an exact .5 goes to the even neighbour.
            if (GetUnit(sizeId).ToLower() == "in")
            {
                float toMillimetre = 25.4F;
                float inInchs = (float)GetWidth(sizeId);
                float inMmInDecimals = inInchs * toMillimetre;
                width = UTIL_Data.ToInt32(Math.Round(inMmInDecimals));
            }
            else
            {
                // A non-inch width is taken as already being in millimetres and is only rounded to
                // a whole number.
                width = UTIL_Data.ToInt32(Math.Round(GetWidth(sizeId)));
            }
            return width;
        }

        public decimal GetWidthInInchs(int sizeId)
        {
            decimal width = 0;
            if (GetUnit(sizeId).ToLower() == "in")
            {
                width = GetWidth(sizeId);
            }
            else
            {
                // Millimetres are converted at 0.03937008 inches each and rounded to two places;
                // for example, 210 mm gives 8.2677, which rounds to 8.27. A width stored in inches
                // is returned unrounded.
                float toInch = 0.03937008F;
                float inmm = (float)GetWidth(sizeId);
                float inInchInDecimals = inmm * toInch;
                width = UTIL_Data.ToDecimal(Math.Round(inInchInDecimals, 2));
            }
            return width;
        }

        public int GetHeightInMillimetres(int sizeId)
        {
            int height = 0;
            // Uses the same conversion as the width, applied to the height column.
            if (GetUnit(sizeId).ToLower() == "in")
            {
                float toMillimetre = 25.4F;
                float inInchs = (float)GetHeight(sizeId);
                float inMmInDecimals = inInchs * toMillimetre;
                height = UTIL_Data.ToInt32(Math.Round(inMmInDecimals));
            }
            else
            {
                height = UTIL_Data.ToInt32(Math.Round(GetHeight(sizeId)));
            }
            return height;
        }

        public decimal GetHeightInInchs(int sizeId)
        {
            decimal height = 0;
            if (GetUnit(sizeId).ToLower() == "in")
            {
                height = GetHeight(sizeId);
            }
            else
            {
                float toInch = 0.03937008F;
                float inmm = (float)GetHeight(sizeId);
                float inInchInDecimals = inmm * toInch;
                height = UTIL_Data.ToDecimal(Math.Round(inInchInDecimals, 2));
            }
            return height;
        }

        public bool IsSystemSize(int sizeId)
        {
            return get_field_value_boolean("is_system_size", SerialFieldName, sizeId);
        }

        public string GetFullSizeName(int sizeId)
        {
            string fullSizeName = string.Empty;
            // Query parameters are cleared before this query, whose filter is built as plain text
            // from the id.
            this.ClearQueryParameters();
            DataTable data = GetDataTable(new string[] { "*" }, SerialFieldName + "=" + sizeId.ToString());            
            
            if (data.Rows.Count > 0)
            {
                string sizeName = data.Rows[0]["size_name"].ToString();
                string units = data.Rows[0]["unit"].ToString();
                
                // This comparison is exact, so only a lowercase "in" keeps two decimals. Any other
                // unit, including "IN", is rounded to a whole number.
                if (units == "in")
                {
                    fullSizeName = Math.Round(UTIL_Data.ToDecimal(data.Rows[0]["width"]), 2).ToString() + " " + units;
                    fullSizeName = fullSizeName + " x ";
                    fullSizeName = fullSizeName + Math.Round(UTIL_Data.ToDecimal(data.Rows[0]["height"]), 2).ToString() + " " + units;
                }
                else
                {
                    fullSizeName = Math.Round(UTIL_Data.ToDecimal(data.Rows[0]["width"])).ToString() + " " + units;
                    fullSizeName = fullSizeName + " x ";
                    fullSizeName = fullSizeName + Math.Round(UTIL_Data.ToDecimal(data.Rows[0]["height"])).ToString() + " " + units;
                }

                // A non-empty name wraps the dimensions, giving "name (W unit x H unit)". With no
                // name, only the dimensions are returned, and with no row the result is an empty
                // string.
                if (sizeName != string.Empty)
                {
                    fullSizeName = sizeName + " (" + fullSizeName + ")";
                }
            }
            return fullSizeName;
        }

        public new bool Delete(int sizeId)
        {
            // Hides the base Delete with an int overload. It calls the string-filter Delete and
            // returns true when at least one row was removed.
            return Delete(SerialFieldName + "=" + sizeId.ToString()) > 0 ? true : false;            
        }

    }
}
