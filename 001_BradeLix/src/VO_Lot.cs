/*
 * Converts and moves stock of one lot between units of measure and storage locations, and checks
 * the lots of an item for expiry. Setting LotNo caches the lot's item code and owner.
 * AddRequirement then collects location, unit and quantity needs, which AutoConvertTransfer totals
 * three ways: per location in the smallest unit, per unit, and per location-and-unit pair. It uses
 * these totals to check the source stock, convert units there through AutoConvert, and transfer to
 * each destination. AutoConvert covers a quantity in one unit by converting from smaller units
 * first and then, through a chain of steps, from larger units. Every helper object reuses this
 * object's Connection and, when useTransaction is set, its Transaction, and failures are reported
 * through a message buffer that grows until ClearAutoConvertMessage.
 */
using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// for accessing inventory LOT information
    /// </summary>
    public class VO_Lot : VO_BASE
    {
        /// <summary>
        /// Filled only by the LotNo setter and used as the lot's item and owner in every
        /// requirement build and transfer, so both stay empty until LotNo is assigned.
        /// </summary>
        private string itemCode = string.Empty;
        private string ownerId = string.Empty;

        /// <summary>
        /// Parallel lists filled by AddRequirement: entry i of requiredLocIds, requiredUnitIds and
        /// requiredQtys together form one requirement, and the build methods index all three by the
        /// length of requiredLocIds.
        /// </summary>
        private string[] requiredLocIds = new string[0];
        private string[] requiredUnitIds = new string[0];
        private decimal[] requiredQtys = new decimal[0];
        private bool[] requiredUsedFlags = new bool[0];

        /// <summary>
        /// Totals rebuilt from the required lists: per location-and-unit pair, per location in the
        /// smallest unit, and per unit.
        /// </summary>
        private LocUnitRequirement[] locUnitRequirements = new LocUnitRequirement[0];
        private LocRequirement[] locRequirements = new LocRequirement[0];
        private UnitRequirement[] unitRequirements = new UnitRequirement[0];
        /// <summary>
        /// Set by build_loc_requirements and read later by AutoConvertTransfer for on-hand lookups,
        /// so it only holds a unit after that build has run.
        /// </summary>
        private string smallestUnitId = string.Empty;

        /// <summary>
        /// Captured when the object is created, not on each call; every conversion and transfer
        /// uses this stamp until SetTransactionDateTime or ResetTransactionDateTime changes it.
        /// </summary>
        private DateTime transactionDateTime = DateTime.Now;
        private string autoConvertReferenceNo = string.Empty;
        private string autoConvertTransferReferenceNo = string.Empty;

        private string lotNo = string.Empty;
        /// <summary>
        /// Gets or sets lot's code
        /// </summary>
        public string LotNo
        {
            get { return lotNo; }
            // Looks up the lot's item code and owner immediately through the current Connection
            // and Transaction, so those should be assigned before LotNo.
            set
            {
                lotNo = value;
                DTO_Lot qLot = new DTO_Lot();
                qLot.Connection = Connection;
                if (useTransaction) qLot.SetTransaction(Transaction);
                itemCode = qLot.GetItemCode(lotNo);
                ownerId = qLot.GetOwnerId(lotNo);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VO_Lot()
        {
            TableName = "inv_lot";
        }

        /// <summary>
        /// Linear search that returns the index of the first entry matching both location and unit,
        /// or -1 when none does, including on an empty array.
        /// </summary>
        private int find_loc_unit_requirement_index(ref LocUnitRequirement[] findLocUnitRequirements, string findLocId, string findUnitId)
        {
            int r = -1;
            for (int i = 0; i < findLocUnitRequirements.Length; i++)
            {
                if (findLocUnitRequirements[i].LocId == findLocId && findLocUnitRequirements[i].UnitId == findUnitId)
                {
                    r = i;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Same first-match search, keyed on location alone.
        /// </summary>
        private int find_loc_requirement_index(ref LocRequirement[] findLocRequirements, string findLocId)
        {
            int r = -1;
            for (int i = 0; i < findLocRequirements.Length; i++)
            {
                if (findLocRequirements[i].LocId == findLocId)
                {
                    r = i;
                    break;
                }
            }
            return r;
        }

        private int find_unit_requirement_index(ref UnitRequirement[] findUnitRequirements, string findUnitId)
        {
            int r = -1;
            for (int i = 0; i < findUnitRequirements.Length; i++)
            {
                if (findUnitRequirements[i].UnitId == findUnitId)
                {
                    r = i;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Grows the array by one, blanks the new entry and returns its index; the ref parameter
        /// lets Array.Resize replace the caller's array.
        /// </summary>
        private int new_loc_unit_requirement(ref LocUnitRequirement[] locUnitRequirements)
        {
            int newLocUnitRequirementsIndex = locUnitRequirements.Length;
            Array.Resize(ref locUnitRequirements, newLocUnitRequirementsIndex + 1);
            locUnitRequirements[newLocUnitRequirementsIndex].LocId = string.Empty;
            locUnitRequirements[newLocUnitRequirementsIndex].UnitId = string.Empty;
            locUnitRequirements[newLocUnitRequirementsIndex].Qty = 0;
            return newLocUnitRequirementsIndex;
        }

        private int new_loc_requirement(ref LocRequirement[] locRequirements)
        {
            int newLocRequirementsIndex = locRequirements.Length;
            Array.Resize(ref locRequirements, newLocRequirementsIndex + 1);
            locRequirements[newLocRequirementsIndex].LocId = string.Empty;
            locRequirements[newLocRequirementsIndex].Qty = 0;
            return newLocRequirementsIndex;
        }

        private int new_unit_requirement(ref UnitRequirement[] unitRequirements)
        {
            int newUnitRequirementsIndex = unitRequirements.Length;
            Array.Resize(ref unitRequirements, newUnitRequirementsIndex + 1);
            unitRequirements[newUnitRequirementsIndex].UnitId = string.Empty;
            unitRequirements[newUnitRequirementsIndex].Qty = 0;
            return newUnitRequirementsIndex;
        }

        private void build_loc_unit_requirements()
        {
            // First pass sums the quantities of requirements that share a location and unit, so
            // (L2, BOX, 2) and (L2, BOX, 1) become (L2, BOX, 3).
            LocUnitRequirement[] totalLocUnitsRequirements = new LocUnitRequirement[0];
            for (int i = 0; i < requiredLocIds.Length; i++)
            {
                int iFoundLocUnitRequirementIndex = find_loc_unit_requirement_index(ref totalLocUnitsRequirements, requiredLocIds[i], requiredUnitIds[i]);
                if (iFoundLocUnitRequirementIndex < 0)
                {
                    iFoundLocUnitRequirementIndex = new_loc_unit_requirement(ref totalLocUnitsRequirements);
                    totalLocUnitsRequirements[iFoundLocUnitRequirementIndex].LocId = requiredLocIds[i];
                    totalLocUnitsRequirements[iFoundLocUnitRequirementIndex].UnitId = requiredUnitIds[i];
                }
                totalLocUnitsRequirements[iFoundLocUnitRequirementIndex].Qty += requiredQtys[i];
            }
            // The field is emptied before it is refilled, so nothing from an earlier build
            // remains.
            Array.Resize(ref locUnitRequirements, 0);
            if (totalLocUnitsRequirements.Length == 1)
            {
                Array.Resize(ref locUnitRequirements, 1);
                locUnitRequirements[0] = totalLocUnitsRequirements[0];
            }
            // With several pairs, the totals are emitted in the order of the item's
            // unit-conversion list, then by location ID ascending. A pair whose unit is not in
            // that list, or whose location is not in the location list, is not emitted. For totals
            // (L2, BOX, 3) and (L1, PCS, 5), with the conversions listed PCS then BOX, the result
            // is (L1, PCS, 5) followed by (L2, BOX, 3).
            if (totalLocUnitsRequirements.Length > 1)
            {
                VO_Item qItem = new VO_Item();
                qItem.Connection = Connection;
                if (useTransaction) qItem.SetTransaction(Transaction);
                DTO_Location qLocation = new DTO_Location();
                qLocation.Connection = Connection;
                if (useTransaction) qLocation.SetTransaction(Transaction);
                ItemUnitConversion[] itemUnitConversions = qItem.GetItemUnitConversions(itemCode);
                string[] locIds = qLocation.GetLocationIds(SortDirection.Ascending);
                foreach (ItemUnitConversion conv in itemUnitConversions)
                {
                    foreach (string iLocId in locIds)
                    {
                        int iFoundLocUnitRequirementIndex = find_loc_unit_requirement_index(ref totalLocUnitsRequirements, iLocId, conv.UnitId);
                        if (iFoundLocUnitRequirementIndex > -1)
                        {
                            int newLocUnitRequirementsIndex = new_loc_unit_requirement(ref locUnitRequirements);
                            locUnitRequirements[newLocUnitRequirementsIndex].LocId = iLocId;
                            locUnitRequirements[newLocUnitRequirementsIndex].UnitId = conv.UnitId;
                            locUnitRequirements[newLocUnitRequirementsIndex].Qty = totalLocUnitsRequirements[iFoundLocUnitRequirementIndex].Qty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Totals each location's requirements in the item's smallest unit and stores that unit in
        /// smallestUnitId for later lookups.
        /// </summary>
        private void build_loc_requirements()
        {
            VO_Item qItem = new VO_Item();
            qItem.Connection = Connection;
            if (useTransaction) qItem.SetTransaction(Transaction);
            smallestUnitId = qItem.GetSmallestUnitId(itemCode);
            VO_Unit qUnit = new VO_Unit();
            qUnit.Connection = Connection;
            if (useTransaction) qUnit.SetTransaction(Transaction);
            // Rebuilt from scratch on each call. Unlike the other builds, the entries keep the
            // order in which their locations first appear.
            Array.Resize(ref locRequirements, 0);
            for (int i = 0; i < requiredLocIds.Length; i++)
            {
                int iFoundLocRequirementIndex = find_loc_requirement_index(ref locRequirements, requiredLocIds[i]);
                if (iFoundLocRequirementIndex < 0)
                {
                    iFoundLocRequirementIndex = new_loc_requirement(ref locRequirements);
                    locRequirements[iFoundLocRequirementIndex].LocId = requiredLocIds[i];
                }
                // Quantities already in the smallest unit use factor 1, and the others are
                // multiplied by the factor from their unit to the smallest unit. For example, 2 of
                // a unit with factor 12 plus 3 in the smallest unit give 27 for that location.
                decimal conv_factor = 1;
                if (requiredUnitIds[i] != smallestUnitId)
                {
                    conv_factor = qUnit.GetConversionFactor(itemCode, requiredUnitIds[i], smallestUnitId);
                }
                locRequirements[iFoundLocRequirementIndex].Qty += requiredQtys[i] * conv_factor;
            }
        }

        /// <summary>
        /// Totals requirements per unit across all locations. A single unit is copied as it is;
        /// several units are ordered by the item's unit-conversion list, and any unit missing from
        /// that list is left out.
        /// </summary>
        private void build_unit_requirements()
        {
            UnitRequirement[] totalUnitsRequirements = new UnitRequirement[0];
            for (int i = 0; i < requiredLocIds.Length; i++)
            {
                int iFoundUnitRequirementIndex = find_unit_requirement_index(ref totalUnitsRequirements, requiredUnitIds[i]);
                if (iFoundUnitRequirementIndex < 0)
                {
                    iFoundUnitRequirementIndex = new_unit_requirement(ref totalUnitsRequirements);
                    totalUnitsRequirements[iFoundUnitRequirementIndex].UnitId = requiredUnitIds[i];
                }
                totalUnitsRequirements[iFoundUnitRequirementIndex].Qty += requiredQtys[i];
            }
            Array.Resize(ref unitRequirements, 0);
            if (totalUnitsRequirements.Length == 1)
            {
                Array.Resize(ref unitRequirements, 1);
                unitRequirements[0] = totalUnitsRequirements[0];
            }
            if (totalUnitsRequirements.Length > 1)
            {
                VO_Item qItem = new VO_Item();
                qItem.Connection = Connection;
                if (useTransaction) qItem.SetTransaction(Transaction);
                ItemUnitConversion[] itemUnitConversions = qItem.GetItemUnitConversions(itemCode);
                foreach (ItemUnitConversion conv in itemUnitConversions)
                {
                    int iFoundUnitRequirementIndex = find_unit_requirement_index(ref totalUnitsRequirements, conv.UnitId);
                    if (iFoundUnitRequirementIndex > -1)
                    {
                        int newUnitRequirementsIndex = new_unit_requirement(ref unitRequirements);
                        unitRequirements[newUnitRequirementsIndex].UnitId = totalUnitsRequirements[iFoundUnitRequirementIndex].UnitId;
                        unitRequirements[newUnitRequirementsIndex].Qty = totalUnitsRequirements[iFoundUnitRequirementIndex].Qty;
                    }
                }
            }
        }


        /// <summary>
        /// Clears all required item information set by AddRequirement procedure
        /// </summary>
        public void ClearRequirement()
        {
            // Empties the three parallel lists together so their lengths stay equal; the totals
            // built from them keep their values until the next build.
            Array.Resize(ref requiredLocIds, 0);
            Array.Resize(ref requiredUnitIds, 0);
            Array.Resize(ref requiredQtys, 0);
        }


        /// <summary>
        /// Adds required item information for currently processing with AutoConvert and AutoConvertTransfer procedure.
        /// If there are already some information added, this procedure will add new information after the existing information.
        /// </summary>
        /// <param name="requiredLocId">Required location's ID</param>
        /// <param name="requiredUnitId">Required unit</param>
        /// <param name="requiredQty">Required quantity</param>
        public void AddRequirement(string requiredLocId, string requiredUnitId, decimal requiredQty)
        {
            // Appends without merging, so repeating a location and unit adds a second entry, which
            // the build methods later sum.
            int newRequirmentIndex = requiredLocIds.Length;
            Array.Resize(ref requiredLocIds, newRequirmentIndex + 1);
            Array.Resize(ref requiredUnitIds, newRequirmentIndex + 1);
            Array.Resize(ref requiredQtys, newRequirmentIndex + 1);
            requiredLocIds[newRequirmentIndex] = requiredLocId;
            requiredUnitIds[newRequirmentIndex] = requiredUnitId;
            requiredQtys[newRequirmentIndex] = requiredQty;
        }


        /// <summary>
        /// Holds the messages added by validation and by failed conversions or transfers. Only
        /// ClearAutoConvertMessage empties it, so messages from several calls pile up.
        /// </summary>
        private string[] autoConvertMessages = new string[0];
        /// <summary>
        /// Gets auto convert procedures messages as one string (lines get return with Environment.NewLine)
        /// </summary>
        public string AutoConvertMessageText
        {
            get
            {
                string r = string.Empty;
                foreach (string text in autoConvertMessages)
                {
                    // A separator is added only once r holds text, so messages "a" and "b" give
                    // "a", a newline, then "b", and a leading empty message adds no blank line.
                    if (r != string.Empty) r += Environment.NewLine;
                    r += text;
                }
                return r;
            }
        }

        /// <summary>
        /// Clears all the messages inside internal auto convert messages buffer
        /// </summary>
        public void ClearAutoConvertMessage()
        {
            Array.Resize(ref autoConvertMessages, 0);
        }

        /// <summary>
        /// Add message to internal auto convert messages buffer
        /// </summary>
        /// <param name="text">Message to be added</param>
        public void AddAutoConvertMessage(string text)
        {
            int newMessageIndex = autoConvertMessages.Length;
            Array.Resize(ref autoConvertMessages, newMessageIndex + 1);
            autoConvertMessages[newMessageIndex] = text;
        }

        /// <summary>
        /// Returns the requirement unchanged when it is whole. A fractional requirement becomes its
        /// whole part plus the fractional part of onhand, raised by one if that falls below the
        /// requirement. Onhand 3.25 and requirement 1.5 give 1 + 0.25 = 1.25, which is raised to
        /// 2.25; onhand 2.75 gives 1.75, which is kept.
        /// </summary>
        private decimal appropriated_convertion_qty(decimal onhand, decimal requirement)
        {
            decimal r = requirement;
            // ถ้าจำนวนที่ต้องการเป็นทศนิยม ให้ปัดเศษส่วนที่เป็นทศนิยมของ onhand เพิ่มเข้าไปที่ requirement
            // เพราะว่าการคำนวณด้วยหน่วยใหญ่ต้องมีเศษรวมอยู่ใน requirement ด้วย
            if (!UTIL_Math.IsInteger(requirement))
            {
                #region "Root code"
                decimal fOnhand = Math.Floor(onhand);
                decimal dOnhand = onhand - fOnhand;
                decimal fRequirement = Math.Floor(requirement);
                r = fRequirement + dOnhand;
                if (r < requirement) r++;
                #endregion
            }
            return r;
        }


        /// <summary>
        /// Records the conversions needed from larger units to cover a shortfall in the unit at
        /// position scaleOrder of convData. It counts scaleOrder from 1 and treats the next element
        /// as the next larger unit. Each level appends one step and recurses upward while a
        /// positive quantity must come from the larger unit, so the steps are stored smallest
        /// first. Returns false when a shortfall remains and no larger unit is left.
        /// </summary>
        private bool build_conversiondata_from_larger_unit(ref TempConversionData[] tempConversionData, ref UnitConversionData[] convData, int scaleOrder, string itemCode, string ownerId, string lotNo, string unitId, decimal requirement)
        {
            bool r = true;
            int i = scaleOrder - 1;
            decimal nextUnitOnhand = convData[i].Onhand;
            // No step is needed when this unit's own onhand covers the requirement, and that also
            // ends the recursion.
            if (nextUnitOnhand < requirement)
            {
                int scaleOrder_2 = scaleOrder + 1;
                int i_2 = scaleOrder_2 - 1;
                if (i_2 < convData.Length)
                {
                    // factor_2 is the ratio of the two units' factors. With factors 1 and 12, a
                    // requirement of 30 against onhand 6 leaves 24, so 24 / 12 = 2 larger units
                    // are needed; 2 is whole, so the conversion quantity is also 2.
                    decimal factor_2 = convData[i_2].Factor / convData[i].Factor;
                    // The result is rounded to APP_Config.QtyDecimal places. A shortfall that does
                    // not divide evenly, such as 25 / 12, gives a fractional requirement, which
                    // appropriated_convertion_qty then adjusts.
                    decimal requirement_2 = Math.Round((requirement - nextUnitOnhand) / factor_2, APP_Config.QtyDecimal);
                    decimal conversionQty = 0;
                    conversionQty = appropriated_convertion_qty(convData[i_2].Onhand, requirement_2);
                    if (i_2 < convData.Length)
                    {
                        int newTempConversionData = tempConversionData.Length;
                        Array.Resize(ref tempConversionData, newTempConversionData + 1);
                        tempConversionData[newTempConversionData].FromUnitId = convData[i_2].UnitId;
                        tempConversionData[newTempConversionData].ToUnitId = unitId;
                        tempConversionData[newTempConversionData].RequirementQty = requirement_2;
                        tempConversionData[newTempConversionData].ConversionQty = conversionQty;
                        if (conversionQty > 0)
                        {
                            // The larger unit must itself hold conversionQty, so the same check
                            // runs one level up with that quantity as its requirement.
                            if (!build_conversiondata_from_larger_unit(ref tempConversionData, ref convData, scaleOrder_2, itemCode, ownerId, lotNo, convData[i_2].UnitId, conversionQty))
                                r = false;
                        }
                    }
                    else
                    {
                        r = false;
                    }
                }
                else
                {
                    r = false;
                }
            }
            return r;
        }


        /// <summary>
        /// Sets new value for transaction's date and time of the AutoConvert procedure.
        /// </summary>
        /// <param name="transactionDateTime">Specified date and time</param>
        public void SetTransactionDateTime(DateTime transactionDateTime)
        {
            this.transactionDateTime = transactionDateTime;
        }

        /// <summary>
        /// Resets value for transaction's date and time of the AutoConvert procedure to current value determined by the computer's clock.
        /// </summary>
        public void ResetTransactionDateTime()
        {
            this.transactionDateTime = DateTime.Now;
        }


        /// <summary>
        /// Sets reference number for auto converting items
        /// </summary>
        /// <param name="referenceNo">Reference number</param>
        public void AutoConvert_SetReferenceNo(string referenceNo)
        {
            autoConvertReferenceNo = referenceNo;
        }

        /// <summary>
        /// Clears reference number for auto converting items
        /// </summary>
        public void AutoConvert_ClearReferenceNo()
        {
            autoConvertReferenceNo = string.Empty;
        }


        /// <summary>
        /// Automatically converts items so that stock has specified quantity, unit and located in specified location
        /// </summary>
        /// <param name="locationId">Required location</param>
        /// <param name="requiredQty">Required quantity</param>
        /// <param name="requiredUnitId">Required unit</param>
        /// <returns>Result of the conversion</returns>
        public bool AutoConvert(string locationId, decimal requiredQty, string requiredUnitId)
        {
            // Uses the lot assigned through LotNo.
            return this.AutoConvert(lotNo, locationId, requiredQty, requiredUnitId);
        }


        /// <summary>
        /// Automatically converts items so that stock has specified quantity, unit and located in specified location
        /// </summary>
        /// <param name="locationId">Required location</param>
        /// <param name="requiredQty">Required quantity</param>
        /// <param name="requiredUnitId">Required unit</param>
        /// <returns>Result of the conversion</returns>
        public bool AutoConvert(string requiredLotNo, string locationId, decimal requiredQty, string requiredUnitId)
        {
            // All three inputs are validated before any stock is touched, and each failure adds
            // its own message without stopping at the first. A call with an empty lot and an
            // unknown location therefore reports both.
            bool r = true;
            DTO_Location qLocation = new DTO_Location();
            qLocation.Connection = Connection;
            if (useTransaction) qLocation.SetTransaction(Transaction);
            DTO_Lot qLot = new DTO_Lot();
            qLot.Connection = Connection;
            if (useTransaction) qLot.SetTransaction(Transaction);
            DTO_LocOnhand qLocOnhand = new DTO_LocOnhand();
            qLocOnhand.Connection = Connection;
            if (useTransaction) qLocOnhand.SetTransaction(Transaction);
            DTO_Unit qUnit = new DTO_Unit();
            qUnit.Connection = Connection;
            if (useTransaction) qUnit.SetTransaction(Transaction);
            VO_Item qItem = new VO_Item();
            qItem.Connection = Connection;
            if (useTransaction) qItem.SetTransaction(Transaction);
            VO_Unit qVOUnit = new VO_Unit();
            qVOUnit.Connection = Connection;
            if (useTransaction) qVOUnit.SetTransaction(Transaction);
            if (requiredLotNo == string.Empty)
            {
                r = false;
                AddAutoConvertMessage("- หมายเลขล็อตจะต้องไม่เป็นค่าว่าง");
            }
            else
            {
                if (!qLot.LotExists(requiredLotNo))
                {
                    r = false;
                    AddAutoConvertMessage("- ไม่พบหมายเลขล็อต '" + requiredLotNo + "' ในฐานข้อมูล (หมายเลขล็อตไม่ถูกต้อง)");
                }
            }
            if (locationId == string.Empty)
            {
                r = false;
                AddAutoConvertMessage("- รหัสที่เก็บจะต้องไม่เป็นค่าว่าง");
            }
            else
            {
                if (!qLocation.LocationExists(locationId))
                {
                    r = false;
                    AddAutoConvertMessage("- ไม่พบรหัสที่เก็บ '" + locationId + "' ในฐานข้อมูล (รหัสที่เก็บไม่ถูกต้อง)");
                }
            }
            if (requiredUnitId == string.Empty)
            {
                r = false;
                AddAutoConvertMessage("- รหัสหน่วยนับจะต้องไม่เป็นค่าว่าง");
            }
            else
            {
                if (!qUnit.UnitExists(requiredUnitId))
                {
                    r = false;
                    AddAutoConvertMessage("- ไม่พบรหัสหน่วยนับ '" + requiredUnitId + "' ในฐานข้อมูล (รหัสหน่วยนับไม่ถูกต้อง)");
                }
            }
            // Conversion runs only when every check passed and requiredQty is positive; a zero or
            // negative quantity returns true without any transaction.
            if (r && requiredQty > 0)
            {
                string requiredItemCode = itemCode;
                // The cached item code belongs to LotNo, so a different lot number needs its own
                // lookup.
                if (requiredLotNo != lotNo) requiredItemCode = qLot.GetItemCode(requiredLotNo);
                string requiredOwnerId = qLot.GetOwnerId(requiredLotNo);
                decimal transferQty = 0;
                decimal conversionQty = requiredQty;
                // Later steps index convData by ScaleOrder - 1, so its elements must be in scale
                // order, starting from 1.
                UnitConversionData[] convData = qVOUnit.GetAllUnitConversion(requiredItemCode, requiredUnitId);
                int currentUnitScaleOrder = 0;
                for (int i = 0; i < convData.Length; i++)
                {
                    // If the required unit is not in the list, currentUnitScaleOrder stays 0, no
                    // smaller units are counted, and the smaller-unit loops do not run.
                    if (convData[i].UnitId == requiredUnitId) currentUnitScaleOrder = convData[i].ScaleOrder;
                    convData[i].Onhand = qLocOnhand.GetLocationOnhand(requiredLotNo, locationId, convData[i].UnitId);
                    // AdaptiveOnhand expresses each unit's onhand in the required unit by
                    // multiplying it by the unit's factor, so 10 of a unit with factor 0.5 count
                    // as 5.
                    convData[i].AdaptiveOnhand = Math.Round(convData[i].Onhand * convData[i].Factor, APP_Config.QtyDecimal);
                }
                decimal fRequiredQty = Math.Floor(requiredQty);
                decimal dRequiredQty = requiredQty - fRequiredQty;
                decimal accumOnhand = 0;
                // accumOnhand is the stock held in smaller units (lower ScaleOrder), measured in
                // the required unit.
                for (int i = 0; i < convData.Length; i++)
                {
                    if (convData[i].ScaleOrder < currentUnitScaleOrder)
                    {
                        accumOnhand += convData[i].AdaptiveOnhand;
                    }
                }
                decimal fAccumOnhand = Math.Floor(accumOnhand);
                decimal dAccumOnhand = accumOnhand - fAccumOnhand;
                // Smaller units alone can cover the need, so only they are converted and nothing
                // is taken from larger units.
                if (accumOnhand >= requiredQty)
                {
                    transferQty = requiredQty;
                    conversionQty = 0;
                    int unitIndex = 0;
                    // Walks the smaller units upward from index 0 to currentUnitScaleOrder - 2. A
                    // unit whose stock falls short is converted in full and the walk continues;
                    // otherwise only transferQty / Factor of it is converted. For example, with
                    // factor 0.5 and 3 still needed, 6 are converted and the walk stops.
                    while (r && transferQty > 0 && unitIndex < currentUnitScaleOrder - 1)
                    {
                        decimal convertQty = 0;
                        if (convData[unitIndex].AdaptiveOnhand < transferQty)
                        {
                            convertQty = convData[unitIndex].Onhand;
                            transferQty -= convData[unitIndex].AdaptiveOnhand;
                        }
                        else
                        {
                            convertQty = Math.Round(transferQty / convData[unitIndex].Factor, APP_Config.QtyDecimal);
                            transferQty = 0;
                        }
                        // Transaction info is cleared and set for the source unit on each pass, so
                        // one pass's unit does not carry into the next. TrConvert then turns
                        // convertQty of that unit into requiredUnitId at the location.
                        qItem.ClearTransactionInfo();
                        if (!qItem.SetTransactionItemInfo(requiredItemCode, requiredOwnerId, requiredLotNo, convData[unitIndex].UnitId))
                        {
                            r = false;
                            AddAutoConvertMessage("ไม่สามารถเตรียมข้อมูลสำหรับการแปลงหน่วยจาก " + convData[unitIndex].UnitId + " เป็น " + requiredUnitId + " ได้");
                        }
                        if (r)
                        {
                            // The stored date-time and the AutoConvert reference are applied to
                            // every conversion.
                            qItem.SetTransactionDateTime(transactionDateTime);
                            qItem.SetReferenceNumber(autoConvertReferenceNo);
                            if (!qItem.TrConvert(locationId, convertQty, requiredUnitId))
                            {
                                r = false;
                                AddAutoConvertMessage("ไม่สามารถทำการแปลงหน่วยจาก " + convData[unitIndex].UnitId + " เป็น " + requiredUnitId + " ได้");
                            }
                        }
                        unitIndex++;
                    }
                }
                else
                {
                    #region "Root code"
                    // Smaller units cannot cover everything. They supply the fractional part of
                    // the requirement plus as many whole required units as they add up to, and the
                    // rest is left in conversionQty. For requiredQty 5.5 and accumOnhand 2.75: cod
                    // = 2.25, conversionQty = 5 - 2 = 3, cod keeps 0.25, and transferQty = 2.5;
                    // 2.5 + 3 = 5.5.
                    if (accumOnhand >= dRequiredQty)
                    {
                        decimal cod = accumOnhand - dRequiredQty;
                        conversionQty = requiredQty - dRequiredQty;
                        decimal fcod = Math.Floor(cod);
                        conversionQty -= fcod;
                        cod -= fcod;
                        transferQty = accumOnhand - cod;
                    }
                    else
                    {
                        // When smaller units cannot even cover the fractional part, none of them
                        // are used, and the whole requirement is left to the required unit and
                        // larger units.
                        transferQty = 0;
                        conversionQty = requiredQty;
                    }
                    int unitIndex = 0;
                    // Same smaller-unit walk as above, limited to the transferQty just computed.
                    while (r && transferQty > 0 && unitIndex < currentUnitScaleOrder - 1)
                    {
                        decimal convertQty = 0;
                        if (convData[unitIndex].AdaptiveOnhand < transferQty)
                        {
                            convertQty = convData[unitIndex].Onhand;
                            transferQty -= convData[unitIndex].AdaptiveOnhand;
                        }
                        else
                        {
                            convertQty = Math.Round(transferQty / convData[unitIndex].Factor, APP_Config.QtyDecimal);
                            transferQty = 0;
                        }
                        qItem.ClearTransactionInfo();
                        if (!qItem.SetTransactionItemInfo(requiredItemCode, requiredOwnerId, requiredLotNo, convData[unitIndex].UnitId))
                        {
                            r = false;
                            AddAutoConvertMessage("ไม่สามารถเตรียมข้อมูลสำหรับการแปลงหน่วยจาก " + convData[unitIndex].UnitId + " เป็น " + requiredUnitId + " ได้");
                        }
                        if (r)
                        {
                            qItem.SetTransactionDateTime(transactionDateTime);
                            qItem.SetReferenceNumber(autoConvertReferenceNo);
                            if (!qItem.TrConvert(locationId, convertQty, requiredUnitId))
                            {
                                r = false;
                                AddAutoConvertMessage("ไม่สามารถทำการแปลงหน่วยจาก " + convData[unitIndex].UnitId + " เป็น " + requiredUnitId + " ได้");
                            }
                        }
                        unitIndex++;
                    }

                    #endregion
                    // conversionQty must exist in the required unit itself. Larger units are
                    // converted only when the required unit's onhand at the location, as read
                    // before the conversions above, falls short of it.
                    if (conversionQty > 0)
                    {
                        decimal currentLocOnhand = 0;
                        foreach (UnitConversionData cd in convData)
                        {
                            if (cd.UnitId == requiredUnitId) currentLocOnhand = cd.Onhand;
                        }
                        if (currentLocOnhand < conversionQty)
                        {
                            // Builds the chain of larger-unit steps. When the chain runs out of
                            // larger units before the shortfall is covered, the helper returns
                            // false and none of its steps are performed.
                            TempConversionData[] fromLargerUnitConversionData = new TempConversionData[0];
                            if (build_conversiondata_from_larger_unit(ref fromLargerUnitConversionData, ref convData, currentUnitScaleOrder, requiredItemCode, requiredOwnerId, requiredLotNo, requiredUnitId, conversionQty))
                            {
                                // Steps are replayed from last to first, so the largest unit is
                                // converted down before each smaller step that needs its output.
                                // Each step converts ConversionQty of FromUnitId into ToUnitId.
                                for (int conversionIndex = fromLargerUnitConversionData.Length - 1; conversionIndex >= 0; conversionIndex--)
                                {
                                    qItem.ClearTransactionInfo();
                                    if (!qItem.SetTransactionItemInfo(requiredItemCode, requiredOwnerId, requiredLotNo, fromLargerUnitConversionData[conversionIndex].FromUnitId))
                                    {
                                        r = false;
                                        AddAutoConvertMessage("ไม่สามารถเตรียมข้อมูลสำหรับการแปลงหน่วยจาก " + fromLargerUnitConversionData[conversionIndex].FromUnitId + " เป็น " + fromLargerUnitConversionData[conversionIndex].ToUnitId + " ได้");
                                    }
                                    if (r)
                                    {
                                        qItem.SetTransactionDateTime(transactionDateTime);
                                        qItem.SetReferenceNumber(autoConvertReferenceNo);
                                        if (!qItem.TrConvert(locationId, fromLargerUnitConversionData[conversionIndex].ConversionQty, fromLargerUnitConversionData[conversionIndex].ToUnitId))
                                        {
                                            r = false;
                                            AddAutoConvertMessage("ไม่สามารถทำการแปลงหน่วยจาก " + fromLargerUnitConversionData[conversionIndex].FromUnitId + " เป็น " + fromLargerUnitConversionData[conversionIndex].ToUnitId + " ได้");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return r;
        }



        /// <summary>
        /// Sets reference number for auto converting transfering items
        /// </summary>
        /// <param name="referenceNo">Reference number</param>
        public void AutoConvertTransfer_SetReferenceNo(string referenceNo)
        {
            // Kept apart from the AutoConvert reference; AutoConvertTransfer copies it into that
            // reference and also applies it to its transfers.
            autoConvertTransferReferenceNo = referenceNo;
        }

        /// <summary>
        /// Clears reference number for auto converting items
        /// </summary>
        public void AutoConvertTransfer_ClearReferenceNo()
        {
            autoConvertTransferReferenceNo = string.Empty;
        }


        /// <summary>
        /// Automatically converts "required items" to amount of quantity and unit that is specified using AddRequirement for converting items,
        /// then transfers the converted items to specified locations.
        /// </summary>
        /// <param name="fromLocationId">From location</param>
        /// <param name="checkNetRequirement">Used for checking current quantity on the specified destination location, if true, 
        ///                                   the available quantity will subtract with required quantity, otherwise (false) only available quantity will be used.
        /// </param>
        /// <returns>Result of converting and transfering</returns>
        public bool AutoConvertTransfer(string fromLocationId, bool checkNetRequirement)
        {
            bool r = true;
            // With no requirements added, nothing is checked or moved and true is returned.
            if (requiredLocIds.Length > 0)
            {
                // This must run first: it sets smallestUnitId, which the on-hand lookups below
                // use, and builds the per-location totals in that unit.
                build_loc_requirements();

                DTO_LocOnhand qLocOnhand = new DTO_LocOnhand();
                qLocOnhand.Connection = Connection;
                if (useTransaction) qLocOnhand.SetTransaction(Transaction);
                VO_Unit qUnit = new VO_Unit();
                qUnit.Connection = Connection;
                if (useTransaction) qUnit.SetTransaction(Transaction);
                // Stock of this lot at the source location, in the smallest unit.
                decimal totalOnLocOnhand = qUnit.GetAbsoluteLotOnhand_from_locOnhand(lotNo, smallestUnitId, fromLocationId, true, true);
                decimal totalLocRequirements = 0;

                // Needs at other locations add to totalLocRequirements, reduced by what those
                // locations already hold when checkNetRequirement is set. A need at the source
                // location is taken off the available stock instead. For example, with 100 at the
                // source, needs of 20 at the source, 30 at L1 and 60 at L2, and 15 already at L2,
                // the check compares 80 available against 75 needed.
                for (int i = 0; i < locRequirements.Length; i++)
                {
                    decimal netRequirement = 0;
                    if (checkNetRequirement)
                    {
                        netRequirement = qUnit.GetAbsoluteLotOnhand_from_locOnhand(lotNo, smallestUnitId, locRequirements[i].LocId, true, true);
                    }
                    if (locRequirements[i].LocId != fromLocationId)
                    {
                        totalLocRequirements += locRequirements[i].Qty;
                        totalLocRequirements -= netRequirement;
                    }
                    else
                    {
                        totalOnLocOnhand -= locRequirements[i].Qty;
                    }
                }
                // A shortfall returns false before any conversion or transfer and adds no message.
                // checkNetRequirement changes only this check; the quantities converted and
                // transferred below come from the requirements alone.
                if (totalOnLocOnhand < totalLocRequirements)
                {
                    r = false;
                }

                if (r)
                {
                    // Converts stock at the source into each required unit, with one AutoConvert
                    // call per unit for that unit's total across all locations.
                    build_unit_requirements();
                    for (int i = 0; i < unitRequirements.Length; i++)
                    {
                        // This replaces any reference set earlier through
                        // AutoConvert_SetReferenceNo, and the replacement also applies to later
                        // AutoConvert calls.
                        this.AutoConvert_SetReferenceNo(autoConvertTransferReferenceNo);
                        this.AutoConvert(fromLocationId, unitRequirements[i].Qty, unitRequirements[i].UnitId);
                    }
                }

                if (r)
                {
                    VO_Item qItem = new VO_Item();
                    qItem.Connection = Connection;
                    if (useTransaction) qItem.SetTransaction(Transaction);
                    // Moves each location-and-unit total from the source with TrTransfer,
                    // resetting the transaction info for that unit on every pass. After the first
                    // failure, the remaining pairs are not transferred.
                    build_loc_unit_requirements();
                    foreach (LocUnitRequirement req in locUnitRequirements)
                    {
                        qItem.ClearTransactionInfo();
                        if (!qItem.SetTransactionItemInfo(itemCode, ownerId, lotNo, req.UnitId))
                        {
                            r = false;
                            AddAutoConvertMessage("ไม่สามารถเตรียมข้อมูลสำหรับการโอนย้ายสินค้ารหัส " + itemCode + " ได้");
                        }
                        if (r)
                        {
                            qItem.SetTransactionDateTime(transactionDateTime);
                            qItem.SetReferenceNumber(autoConvertTransferReferenceNo);
                            if (!qItem.TrTransfer(fromLocationId, req.LocId, req.Qty))
                            {
                                r = false;
                                AddAutoConvertMessage("ไม่สามารถทำการโอนย้ายสินค้ารหัส " + itemCode + " จากที่เก็บ " + fromLocationId + " ไปยัง " + req.LocId + " ได้");
                            }
                        }
                    }
                }




            }
            return r;
        }


        /// <summary>
        /// Checks if there are any lot of specified item that is expired.
        /// </summary>
        /// <param name="itemCode">A specified item that has lot</param>
        /// <returns>
        /// true: There is some lots that is expired.
        /// false: There is no lot that is expired.
        /// </returns>
        public bool SomeLotExpired(string itemCode)
        {
            // Only lots with positive lot_onhand count, and a lot with no expiry date is treated
            // as not expired.
            bool isExpired = false;
            
            DTO_LotUnitData qLotUnit = new DTO_LotUnitData();
            qLotUnit.Connection = Connection;
            if (useTransaction) qLotUnit.SetTransaction(Transaction);
            DTO_Lot qLot = new DTO_Lot();
            qLot.Connection = Connection;
            if (useTransaction) qLot.SetTransaction(Transaction);

            // fin refers to the same object as qLotUnit, so the grouping is set on qLotUnit
            // itself. Grouping by lot_no gives one row per lot.
            DTO_LotUnitData fin = qLotUnit;
            fin.GroupByFields = new string[] { "a.lot_no" };

            // Joins inv_lot on lot_no. Single quotes in the item code are doubled before the code
            // goes into the filter, and a null code is treated as empty.
            DataTable dt = fin.GetJoinDataTable(new string[] { "inv_lot" }, new string[] { "a.lot_no", "b.lot_no" }, new JoinType[1]
                                                  , new string[] { "a.lot_no" }, "b.item_code='" + (itemCode ?? string.Empty).Replace("'", "''") + "' AND a.lot_onhand>0");

            for (int i = 0; i < dt.Rows.Count; i++) 
            {
                // Once an expired lot is found, the remaining rows skip the expiry lookup.
                if (!isExpired)
                {
                    DateTime? expireDate = qLot.GetExpireDate(dt.Rows[i]["lot_no"].ToString());
                    if (expireDate.HasValue)
                    {
                        DateTime datetime = (DateTime)expireDate;
                        // Today's date at midnight is compared with the stored value, so an expiry
                        // with a time after midnight counts as expired only from the following
                        // day.
                        if (DateTime.Now.Date >= datetime) 
                            isExpired = true;
                    }
                }
            }
            return isExpired;
        }
    }
}
