/*
 * Answers two yes/no questions about mfg_product_set_child: whether a given set has any child
 * rows, and whether an item code appears as a child in any set. Both methods follow the same
 * order. They reset query parameters, cap the query at one row, read only set_list_id, and clear
 * the cap before returning so later queries on the same object are not cut to one row.
 */
using System;
using System.Data;

namespace BradeLix
{
    internal class DTO_Mfg_productSetChild: DTO_BASE
    {
        public DTO_Mfg_productSetChild()
        {
            this.TableName = "mfg_product_set_child";
            this.SerialFieldName = "set_list_id";
        }


        /// <summary>
        /// ตรวจเช็คว่า ชุดมีรายการสินค้าลูกหรือไม่
        /// </summary>
        public bool HasChild(int setId)
        {
            this.ClearQueryParameters();
            // One matching row is enough to answer, so the query stops at the first.
            this.SetLimit(1);


            DataTable dtResult = this.GetDataTable(new string[] { "set_list_id" }, "set_id=" + setId.ToString());

            
            this.ClearLimit();


            return (dtResult.Rows.Count > 0);
        }

        public bool IsChildItem(string childItemCode)
        {
            bool returnValue = false;
            DataTable dtResult;


            this.ClearQueryParameters();
            this.SetLimit(1);


            // Doubling apostrophes keeps a code such as O'Neil inside the SQL literal as O''Neil,
            // and a null code is searched as an empty string.
            dtResult = this.GetDataTable(new string[] { "set_list_id" }, "child_code='" + (childItemCode ?? string.Empty).Replace("'", "''") + "'");


            if (dtResult.Rows.Count > 0)
                returnValue = true;


            this.ClearLimit();

            return returnValue;
        }
    }
}
