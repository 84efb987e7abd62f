/*
 * Builds fixed lookup tables for the device repository. The tables cover evaporator, compressor
 * and refrigerant working conditions with safety factors, allowed compressor count ranges per
 * compressor model, ventilation loss ratios, insulation material K values, a month table linking
 * Persian and Gregorian order, and cold room usages. Each private getter creates a new list on
 * every call and fills it with literal values. The working-condition, compressor-count and
 * cold-room getters take their references from the class's other getters (GetFreonAirEvaporators,
 * GetCompressorModels, GetRefrigrants, GetStoredProducts), so those sources must already hold the
 * named entries when these run.
 */
using Boomerang.Model.Device;
using System.Collections.Generic;
using System.Linq;

namespace Boomerang.Common
{
    /// <summary>
    /// Device information.
    /// </summary>
    public partial class DeviceRepository
    {
        /// <summary>
        /// Gets the multi circuits evaporators working conditions.
        /// </summary>
        /// <returns>MultiCircuitsEvaporatorsWorkingCondition Enumerator.</returns>
        private IEnumerable<MultiCircuitsEvaporatorsWorkingCondition> getMultiCircuitsEvaporatorsWorkingConditions()
        {
            // Rows are added in Id order 1 to 16. Ids 1–8 use refrigerant Id 1 and Ids 9–16 use
            // refrigerant Id 3, and each half covers the same eight evaporators in the same order.
            // Every lookup above uses FirstOrDefault, so a DeviceName, Model or RefrigrantId with
            // no match leaves that reference null inside the row instead of failing here. The
            // leading digit of each evaporator name equals its CompressorCount; for example,
            // HTC-4E2-863 is paired with four S6F-30.2 compressors.
            List<MultiCircuitsEvaporatorsWorkingCondition> multiCircuitsEvaporatorsWorkingConditions = new List<MultiCircuitsEvaporatorsWorkingCondition>();

            //2C2
            FreonAirEvaporator device2C2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-2C2-363").FirstOrDefault();

            //3C2
            FreonAirEvaporator device3C2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-3C2-363").FirstOrDefault();

            //2D2
            FreonAirEvaporator device2D2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-2D2-363").FirstOrDefault();

            //3D2
            FreonAirEvaporator device3D2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-3D2-463").FirstOrDefault();

            //2E2
            FreonAirEvaporator device2E2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-2E2-463").FirstOrDefault();

            //3E2
            FreonAirEvaporator device3E2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-3E2-563").FirstOrDefault();

            //4E2
            FreonAirEvaporator device4E2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-4E2-863").FirstOrDefault();

            //5E2
            FreonAirEvaporator device5E2 = GetFreonAirEvaporators().Where(i => i.DeviceName == "HTC-5E2-1063").FirstOrDefault();

            //S6H
            CompressorModel deviceS6H = GetCompressorModels().Where(i => i.Model == "S6H-20.2").FirstOrDefault();

            //S6G
            CompressorModel deviceS6G = GetCompressorModels().Where(i => i.Model == "S6G-25.2").FirstOrDefault();

            //S6F
            CompressorModel deviceS6F = GetCompressorModels().Where(i => i.Model == "S6F-30.2").FirstOrDefault();

            //404A
            Refrigrant device404A = GetRefrigrants().Where(i => i.RefrigrantId == 1).FirstOrDefault();

            //407A
            Refrigrant device407A = GetRefrigrants().Where(i => i.RefrigrantId == 2).FirstOrDefault();

            //134a
            Refrigrant device134A = GetRefrigrants().Where(i => i.RefrigrantId == 3).FirstOrDefault();

            //R717
            Refrigrant deviceR717 = GetRefrigrants().Where(i => i.RefrigrantId == 4).FirstOrDefault();

            //2C2 S6H-20.2(两匹) 2 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 1,
                Device = device2C2,
                Compressor = deviceS6H,
                CompressorCount = 2,
                Refrigrant = device404A,
                SafetyFactor = 1.27f
            });
            //3C2 S6H-20.2(两匹) 3 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 2,
                Device = device3C2,
                Compressor = deviceS6H,
                CompressorCount = 3,
                Refrigrant = device404A,
                SafetyFactor = 1.27f
            });
            //2D2 S6G-25.2(三匹) 2 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 3,
                Device = device2D2,
                Compressor = deviceS6G,
                CompressorCount = 2,
                Refrigrant = device404A,
                SafetyFactor = 1.23f
            });
            //3D2 S6G-25.2(三匹) 3 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 4,
                Device = device3D2,
                Compressor = deviceS6G,
                CompressorCount = 3,
                Refrigrant = device404A,
                SafetyFactor = 1.23f
            });
            //2E2 S6F-30.2(四匹) 2 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 5,
                Device = device2E2,
                Compressor = deviceS6F,
                CompressorCount = 2,
                Refrigrant = device404A,
                SafetyFactor = 1.25f
            });
            //3E2 S6F-30.2(四匹) 3 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 6,
                Device = device3E2,
                Compressor = deviceS6F,
                CompressorCount = 3,
                Refrigrant = device404A,
                SafetyFactor = 1.25f
            });
            //4E2 S6F-30.2(四匹) 4 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 7,
                Device = device4E2,
                Compressor = deviceS6F,
                CompressorCount = 4,
                Refrigrant = device404A,
                SafetyFactor = 1.25f
            });
            //5E2 S6F-30.2(四匹) 5 404A
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 8,
                Device = device5E2,
                Compressor = deviceS6F,
                CompressorCount = 5,
                Refrigrant = device404A,
                SafetyFactor = 1.25f
            });

            //2C2 S6H-20.2(两匹) 2 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 9,
                Device = device2C2,
                Compressor = deviceS6H,
                CompressorCount = 2,
                Refrigrant = device134A,
                SafetyFactor = 1.02f
            });
            //3C2 S6H-20.2(两匹) 3 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 10,
                Device = device3C2,
                Compressor = deviceS6H,
                CompressorCount = 3,
                Refrigrant = device134A,
                SafetyFactor = 1.02f
            });
            //2D2 S6G-25.2(三匹) 2 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 11,
                Device = device2D2,
                Compressor = deviceS6G,
                CompressorCount = 2,
                Refrigrant = device134A,
                SafetyFactor = 1.01f
            });
            //3D2 S6G-25.2(三匹) 3 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 12,
                Device = device3D2,
                Compressor = deviceS6G,
                CompressorCount = 3,
                Refrigrant = device134A,
                SafetyFactor = 1.01f
            });
            //2E2 S6F-30.2(四匹) 2 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 13,
                Device = device2E2,
                Compressor = deviceS6F,
                CompressorCount = 2,
                Refrigrant = device134A,
                SafetyFactor = 1.02f
            });
            //3E2 S6F-30.2(四匹) 3 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 14,
                Device = device3E2,
                Compressor = deviceS6F,
                CompressorCount = 3,
                Refrigrant = device134A,
                SafetyFactor = 1.02f
            });
            //4E2 S6F-30.2(四匹) 4 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 15,
                Device = device4E2,
                Compressor = deviceS6F,
                CompressorCount = 4,
                Refrigrant = device134A,
                SafetyFactor = 1.02f
            });
            //5E2 S6F-30.2(四匹) 5 134a
            multiCircuitsEvaporatorsWorkingConditions.Add(new MultiCircuitsEvaporatorsWorkingCondition
            {
                MultiCircuitsEvaporatorsWorkingConditionId = 16,
                Device = device5E2,
                Compressor = deviceS6F,
                CompressorCount = 5,
                Refrigrant = device134A,
                SafetyFactor = 1.02f
            });

            // In the returned list, SafetyFactor depends only on compressor model and refrigerant.
            // With refrigerant Id 1 it is 1.27 for S6H-20.2, 1.23 for S6G-25.2 and 1.25 for
            // S6F-30.2. With refrigerant Id 3 it is 1.02, 1.01 and 1.02. So Id 5 and Id 13 differ
            // only in refrigerant and factor, 1.25 against 1.02.
            return multiCircuitsEvaporatorsWorkingConditions;
        }

        /// <summary>
        /// Gets MCEvpsCompressorCount Enumerator.
        /// </summary>
        /// <returns>MCEvpsCompressorCount Enumerator.</returns>
        private IEnumerable<MCEvpsCompressorCount> getMCEvpsCompressorCounts()
        {
            // Each compressor model's MinCount and MaxCount bound the CompressorCount values used
            // with it in the working-conditions table. S6H-20.2 and S6G-25.2 appear there with
            // counts 2 and 3, and S6F-30.2 with counts 2 through 5. Keep these ranges in step with
            // that table when adding rows.
            List<MCEvpsCompressorCount> mCEvpsCompressorCounts = new List<MCEvpsCompressorCount>();

            //S6H
            CompressorModel deviceS6H = GetCompressorModels().Where(i => i.Model == "S6H-20.2").FirstOrDefault();

            //S6G
            CompressorModel deviceS6G = GetCompressorModels().Where(i => i.Model == "S6G-25.2").FirstOrDefault();

            //S6F
            CompressorModel deviceS6F = GetCompressorModels().Where(i => i.Model == "S6F-30.2").FirstOrDefault();

            // S6H-20.2 allows 2 or 3 compressors, matching working-condition Ids 1, 2, 9 and 10.
            mCEvpsCompressorCounts.Add(new MCEvpsCompressorCount
            {
                MCEvpsCompressorCountId = 1,
                Compressor = deviceS6H,
                MinCount = 2,
                MaxCount = 3
            });

            // S6G-25.2 likewise allows 2 or 3, matching working-condition Ids 3, 4, 11 and 12.
            mCEvpsCompressorCounts.Add(new MCEvpsCompressorCount
            {
                MCEvpsCompressorCountId = 2,
                Compressor = deviceS6G,
                MinCount = 2,
                MaxCount = 3
            });

            // S6F-30.2 is the only model with a wider range, 2 to 5, matching the 2E2, 3E2, 4E2
            // and 5E2 rows (Ids 5–8 and 13–16).
            mCEvpsCompressorCounts.Add(new MCEvpsCompressorCount
            {
                MCEvpsCompressorCountId = 3,
                Compressor = deviceS6F,
                MinCount = 2,
                MaxCount = 5
            });

            // If a compressor model lookup above found nothing, its row is still returned, with a
            // null Compressor.
            return mCEvpsCompressorCounts;
        }

        /// <summary>
        /// Gets the ventilation loss factors.
        /// </summary>
        /// <returns>Ventilation loss factors Enumerator.</returns> 
        private IEnumerable<VentilationLossFactor> getVentilationLossFactors()
        {
            // Three levels are defined, with the normal level at a ratio of 1 and the light and
            // heavy levels half a step below and above it (0.5 and 1.5).
            List<VentilationLossFactor> ventilationLossFactors = new List<VentilationLossFactor>();

            // Create ventilationLossFactors.
            ventilationLossFactors.Add(new VentilationLossFactor
            {
                VentilationLossFactorId = 1,
                TitleKey = "@light",
                Ratio = 0.5d
            });

            // Id 2 holds the middle ratio of 1; the other two sit 0.5 away on either side.
            ventilationLossFactors.Add(new VentilationLossFactor
            {
                VentilationLossFactorId = 2,
                TitleKey = "@normal",
                Ratio = 1d
            });

            // Id 3 has the largest ratio, three times that of Id 1 (1.5 against 0.5).
            ventilationLossFactors.Add(new VentilationLossFactor
            {
                VentilationLossFactorId = 3,
                TitleKey = "@heavy",
                Ratio = 1.5d
            });

            // A new list is returned on each call. Ids 1 to 3 run light, normal, heavy, so the
            // list is also sorted by ascending Ratio.
            return ventilationLossFactors;
        }

        /// <summary>
        /// Gets the isolation materials.
        /// </summary>
        /// <returns>Isolation materials Enumerator.</returns>  
        private IEnumerable<IsolationMaterial> getIsolationMaterials()
        {
            // Only two materials are defined. Polyurethane gets the smaller KValue (0.018) and
            // polystyrene the larger (0.044), about 2.4 times as high.
            List<IsolationMaterial> isolationMaterials = new List<IsolationMaterial>();

            // Create isolationMaterials.
            isolationMaterials.Add(new IsolationMaterial
            {
                IsolationMaterialId = 1,
                TitleKey = "@polyurethane",
                KValue = 0.018d
            });

            // Polystyrene's KValue of 0.044 is the larger of the two entries.
            isolationMaterials.Add(new IsolationMaterial
            {
                IsolationMaterialId = 2,
                TitleKey = "@polystyrene",
                KValue = 0.044d
            });

            // Ids 1 and 2 are the only entries, so a search by any other IsolationMaterialId finds
            // nothing in this list.
            return isolationMaterials;
        }

        /// <summary>
        /// Gets the months.
        /// </summary>
        /// <returns>Months Enumerator.</returns>  
        private IEnumerable<Month> getMonths()
        {
            // MonthId and PersianCalendarOrder are equal for all twelve entries, and
            // GregorianCalendarOrder is ((PersianCalendarOrder + 2) mod 12) + 1. For example,
            // Persian order 10 gives (12 mod 12) + 1 = 1, and order 1 gives 4. The list starts
            // with the first spring month, so it is in Persian order, not Gregorian order.
            List<Month> months = new List<Month>();

            // Create months.
            months.Add(new Month
            {
                MonthId = 1,
                TitleKey = "@spring_first_month",
                PersianCalendarOrder = 1,
                GregorianCalendarOrder = 4
            });

            // Persian order 2 maps to Gregorian order 5, still three ahead.
            months.Add(new Month
            {
                MonthId = 2,
                TitleKey = "@spring_second_month",
                PersianCalendarOrder = 2,
                GregorianCalendarOrder = 5
            });

            // Persian order 3 maps to Gregorian order 6, closing the spring entries.
            months.Add(new Month
            {
                MonthId = 3,
                TitleKey = "@spring_third_month",
                PersianCalendarOrder = 3,
                GregorianCalendarOrder = 6
            });

            // Summer entries carry Gregorian orders 7 to 9, three ahead of their Persian order.
            months.Add(new Month
            {
                MonthId = 4,
                TitleKey = "@summer_first_month",
                PersianCalendarOrder = 4,
                GregorianCalendarOrder = 7
            });

            months.Add(new Month
            {
                MonthId = 5,
                TitleKey = "@summer_second_month",
                PersianCalendarOrder = 5,
                GregorianCalendarOrder = 8
            });

            // Persian order 6 maps to Gregorian order 9.
            months.Add(new Month
            {
                MonthId = 6,
                TitleKey = "@summer_third_month",
                PersianCalendarOrder = 6,
                GregorianCalendarOrder = 9
            });

            // Autumn entries carry Gregorian orders 10 to 12.
            months.Add(new Month
            {
                MonthId = 7,
                TitleKey = "@autumn_first_month",
                PersianCalendarOrder = 7,
                GregorianCalendarOrder = 10
            });

            months.Add(new Month
            {
                MonthId = 8,
                TitleKey = "@autumn_second_month",
                PersianCalendarOrder = 8,
                GregorianCalendarOrder = 11
            });

            // Persian order 9 maps to Gregorian 12, the last entry before the Gregorian order
            // wraps.
            months.Add(new Month
            {
                MonthId = 9,
                TitleKey = "@autumn_third_month",
                PersianCalendarOrder = 9,
                GregorianCalendarOrder = 12
            });

            // Here the Gregorian order wraps from 12 back to 1: Persian order 10 is Gregorian
            // order 1, so the offset becomes minus nine instead of plus three.
            months.Add(new Month
            {
                MonthId = 10,
                TitleKey = "@winter_first_month",
                PersianCalendarOrder = 10,
                GregorianCalendarOrder = 1
            });

            // Persian order 11 maps to Gregorian order 2.
            months.Add(new Month
            {
                MonthId = 11,
                TitleKey = "@winter_second_month",
                PersianCalendarOrder = 11,
                GregorianCalendarOrder = 2
            });

            // Persian order 12 maps to Gregorian order 3, filling the last Gregorian slot.
            months.Add(new Month
            {
                MonthId = 12,
                TitleKey = "@winter_third_month",
                PersianCalendarOrder = 12,
                GregorianCalendarOrder = 3
            });

            // Twelve entries are returned with Ids 1–12, and each Gregorian order from 1 to 12
            // appears exactly once.
            return months;
        }

        /// <summary>
        /// Gets the stored products.
        /// </summary>
        /// <returns>ColdRoomUsage Enumerator.</returns>  
        private IEnumerable<ColdRoomUsage> getColdRoomUsages()
        {
            // Stored products.

            // Milk products, refrigerated fixed goods, precooling.
            StoredProduct milkProductsRefrigeratedFixedGoodsPrecooling = GetStoredProducts().Where(i => i.StoredProductId == 2).First();

            // Over-zero products with little freezing point.
            StoredProduct overZeroProductsWithLittleFreezingPoint = GetStoredProducts().Where(i => i.StoredProductId == 51).First();

            // Ice cream.
            StoredProduct iceCream = GetStoredProducts().Where(i => i.StoredProductId == 50).First();

            // Fresh fruit.
            StoredProduct freshFruit = GetStoredProducts().Where(i => i.StoredProductId == 54).First();

            // Chilled product, milk product, refrigerated fixed product, freeze preservation.
            StoredProduct chilledProductMilkRefrigeratedFixedProductFreezePreservation = GetStoredProducts().Where(i => i.StoredProductId == 1).First();

            // The five stored products above are fetched with First, which throws
            // InvalidOperationException when GetStoredProducts has no entry with that
            // StoredProductId. A missing product therefore stops the whole table from being built
            // rather than leaving a null. Ids 5 and 6 share the same stored product (Id 1). For
            // every row except Id 5, RoomTemp equals FinalTemp.
            List<ColdRoomUsage> coldRoomUsages = new List<ColdRoomUsage>();

            // Create coldRoomUsages.

            coldRoomUsages.Add(new ColdRoomUsage
            {
                ColdRoomUsageId = 1,
                TitleKey = "@below_zero_cold_room",
                CommentKey = "@below_zero_cold_room_description",
                RoomTemp = -18d,
                StoredProduct = milkProductsRefrigeratedFixedGoodsPrecooling,
                StorageQuantityRatio = 3.5d,
                EnteringTemp = -5d,
                CoolDownTime = 8.0d,
                FinalTemp = -18d
            });

            // In the over-zero room, product enters at 20 and is brought to 0 within a
            // CoolDownTime of 8, a drop of 20.
            coldRoomUsages.Add(new ColdRoomUsage
            {
                ColdRoomUsageId = 2,
                TitleKey = "@over_zero_cold_room",
                CommentKey = "@over_zero_cold_room_description",
                RoomTemp = 0d,
                StoredProduct = overZeroProductsWithLittleFreezingPoint,
                StorageQuantityRatio = 4d,
                EnteringTemp = 20d,
                CoolDownTime = 8d,
                FinalTemp = 0d
            });

            // Ice cream enters at -15 and ends at -25, a drop of 10 over a CoolDownTime of 6. It
            // has the highest StorageQuantityRatio in the table (6).
            coldRoomUsages.Add(new ColdRoomUsage
            {
                ColdRoomUsageId = 3,
                TitleKey = "@ice_cream_storage",
                CommentKey = "@ice_cream_storage_cold_room_description",
                RoomTemp = -25d,
                StoredProduct = iceCream,
                StorageQuantityRatio = 6d,
                EnteringTemp = -15d,
                CoolDownTime = 6d,
                FinalTemp = -25d
            });

            // Fruit has the longest CoolDownTime in the table (18), for a drop of 25, from 25 to
            // 0.
            coldRoomUsages.Add(new ColdRoomUsage
            {
                ColdRoomUsageId = 4,
                TitleKey = "@fruit_storage",
                CommentKey = "@fruit_storage_cold_room_description",
                RoomTemp = 0d,
                StoredProduct = freshFruit,
                StorageQuantityRatio = 4.5d,
                EnteringTemp = 25d,
                CoolDownTime = 18d,
                FinalTemp = 0d
            });

            // The blast freezer is the only row where RoomTemp (-40) sits below FinalTemp (-18).
            // Product goes from 5 to -18, a drop of 23, over a CoolDownTime of 8. Its
            // StorageQuantityRatio is 0, as in the chilling room.
            coldRoomUsages.Add(new ColdRoomUsage
            {
                ColdRoomUsageId = 5,
                TitleKey = "@blast_freezer",
                CommentKey = "@blast_freezer_cold_room_description",
                RoomTemp = -40d,
                StoredProduct = chilledProductMilkRefrigeratedFixedProductFreezePreservation,
                StorageQuantityRatio = 0d,
                EnteringTemp = 5d,
                CoolDownTime = 8d,
                FinalTemp = -18d
            });

            // The chilling room has the largest drop in the table, from 35 to 0, in the shortest
            // CoolDownTime (4). Its StorageQuantityRatio is also 0.
            coldRoomUsages.Add(new ColdRoomUsage
            {
                ColdRoomUsageId = 6,
                TitleKey = "@chilling_room",
                CommentKey = "@chilling_room_cold_room_description",
                RoomTemp = 0d,
                StoredProduct = chilledProductMilkRefrigeratedFixedProductFreezePreservation,
                StorageQuantityRatio = 0d,
                EnteringTemp = 35d,
                CoolDownTime = 4d,
                FinalTemp = 0d
            });

            // Rows are returned in Id order 1 to 6. A new list is built on each call, so the
            // stored product lookups above run again every time.
            return coldRoomUsages;
        }
    }
}
