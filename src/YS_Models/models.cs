using System.Collections.Generic;
using System.Linq;

namespace YS_Models
{
    /// <summary>
    /// Holds the model name tables for each firmware build range and the parameter-group to engine
    /// size map.
    /// </summary>
    public class models
    {
        private string param_file_name = "YS_models.txt";
        public string[][] YS_Models = new string[][] {
            new string[] {"UNKNOWN", "60HZ_1P_10KW", "60HZ_1P_14KW",  "60HZ_1P_15KW",  "60HZ_1P_15KW_EG", "60HZ_1P_16KW", "60HZ_1P_17KW", "60HZ_1P_20KW", "60HZ_1P_10KW_FS", "60HZ_1P_13KW_FS", "60HZ_1P_16KW_FS", "60HZ_1P_18KW_FS", "60HZ_1P_25KW", "60HZ_1P_26KW_FS", "60HZ_3P_20KVA_TR", "50HZ_3P_20KVA_TR", "50HZ_1P_08KVA", "50HZ_1P_10KVA", "50HZ_1P_11KVA", "50HZ_1P_13KVA" },
            new string[] {"UNKNOWN", "60HZ_1P_7KW" , "60HZ_1P_10KW", "60HZ_1P_14KW", "60HZ_1P_18KW", "60HZ_3P_20KW", "60HZ_1P_22KW", "60HZ_1P_24KW", "60HZ_1P_26KW", "60HZ_1P_28KW","50HZ_1P_06KVA", "50HZ_1P_10KVA", "50HZ_1P_13KVA", "50HZ_3P_14KVA", "50HZ_3P_17KVA", "50HZ_3P_20KVA"}
        };

        /// <summary>
        /// Builds below 94 get the first table and builds 94 and above get the last one, so a table
        /// added in the middle is never chosen. For example, build 93 gives "60HZ_1P_10KW" at index
        /// 1, while build 94 gives "60HZ_1P_7KW" there. Negative numbers fall into the first
        /// branch.
        /// </summary>
        public string[] Get_YS_Models(int build_num)
        {
            // Both branches together cover every int, so this empty array is always replaced
            // before it is returned.
            string[] selected_YS_Models = new string[]{ };
            if (build_num < 94)
            {
                // The returned array is the table itself, not a copy, so a caller that writes into
                // it changes the table for every later call.
                selected_YS_Models = YS_Models[0];
            }
            else if (build_num >= 94)
            {
                // Last() picks the newest table by position, which means the order of the outer
                // array matters.
                selected_YS_Models = YS_Models.Last();
            }
            return selected_YS_Models;
        }

        /// <summary>
        /// Keys are parameter group numbers and values are engine size labels. Several keys share
        /// one label, and 18 has no entry. The initializer throws on a duplicate key when the
        /// object is built, so every number may appear only once.
        /// </summary>
        public Dictionary<int, string> Duality_KWs = new Dictionary<int, string>
        {
            // duality list from the internal wiki
            { 6 , "D30Kw_2_2L" }, // 3-Phase 30Kw
            { 5 , "D20Kw_2_3L" }, // 3-Phase 20Kw
            { 4 , "D15Kw_2_3L" }, // 3-Phase 15Kw
            { 3 , "D30Kw_2_4L" }, // 3-Phase 30Kw
            { 2 , "D20Kw_2_5L" }, // 3-Phase 20Kw
            { 1 , "D15Kw_2_5L" }, // 3-Phase 15Kw
            { 7 , "D50Kw_3_3L" }, // 3-Phase 50Kw
            { 8 , "D50Kw_3_4L" }, // 3-Phase 50Kw
            { 9 , "G48Kw_4_5L" }, // 3-Phase 48Kw Gasoline
            { 10, "G48Kw_4_5L" }, // 3-Phase 48Kw Gasoline E85
            { 11, "G80Kw_4_5L" }, // 3-Phase 80Kw Gasoline
            { 12, "G80Kw_4_5L" }, // 3-Phase 80Kw Gasoline E85
            { 13, "G60Kw_4_5L" }, // 3-Phase 60Kw Gasoline
            { 14, "G60Kw_4_5L" }, // 3-Phase 60Kw Gasoline E85
            { 15, "D20Kw_2_2L" }, // 3-Phase 20Kw
            { 16, "D20Kw_2_2L" }, // 3-Phase 20Kw
            { 17, "D15Kw_2_2L" }, // 3-Phase 15Kw
            { 19, "G100kw_9_0L" }, // 3-Phase 100Kw Gasoline
            { 20, "G130kw_9_0L" }, // 3-Phase 130Kw Gasoline
            { 21, "G150Kw_9_0L" }, // 3-Phase 150Kw Gasoline
            { 22, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 23, "D40Kw_4_5L" }, // 3-Phase 40Kw
            { 24, "D50Kw_4_5L" }, // 3-Phase 50Kw
            { 25, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 26, "D80Kw_4_5L" }, // 3-Phase 80Kw
            { 27, "D100Kw_6_7L" }, // 3-Phase 100Kw
            { 28, "D100Kw_6_7L" }, // 3-Phase 100Kw
            { 29, "D130Kw_6_7L" }, // 3-Phase 130Kw
            { 30, "D130Kw_6_7L" }, // 3-Phase 130Kw
            { 31, "D30Kw_2_2L" }, // 3-Phase 30Kw
            { 32, "D25Kw_2_2L" }, // 3-Phase 25Kw
            { 33, "D25Kw_2_2L" }, // 3-Phase 25Kw
            { 34, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 35, "D40Kw_4_5L" }, // 3-Phase 40Kw
            { 36, "D50Kw_4_5L" }, // 3-Phase 50Kw
            { 37, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 38, "D80Kw_4_5L" }, // 3-Phase 80Kw
            { 39, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 40, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 41, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 42, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 43, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 44, "D35Kw_4_5L" }, // 3-Phase 35Kw
            { 45, "D40Kw_4_5L" }, // 3-Phase 40Kw
            { 46, "D40Kw_4_5L" }, // 3-Phase 40Kw
            { 47, "D40Kw_4_5L" }, // 3-Phase 40Kw
            { 48, "D50Kw_4_5L" }, // 3-Phase 50Kw
            { 49, "D50Kw_4_5L" }, // 3-Phase 50Kw
            { 50, "D50Kw_4_5L" }, // 3-Phase 50Kw
            { 51, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 52, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 53, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 54, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 55, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 56, "D60Kw_4_5L" }, // 3-Phase 60Kw
            { 57, "D80Kw_4_5L" }, // 3-Phase 80Kw
            { 58, "D80Kw_4_5L" }, // 3-Phase 80Kw
            { 59, "D80Kw_4_5L" }, // 3-Phase 80Kw
            { 60, "D80Kw_4_5L" }, // 3-Phase 80Kw
            { 61, "D100Kw_6_7L" }, // 3-Phase 100Kw
            { 62, "D100Kw_6_7L" }, // 3-Phase 100Kw
            { 63, "D100Kw_6_7L" }, // 3-Phase 100Kw
            { 64, "D100Kw_6_7L" }, // 3-Phase 100Kw
            { 65, "D100Kw_6_7L" }, // 3-Phase 100Kw
            { 66, "D130Kw_6_7L" }, // 3-Phase 130Kw
            { 67, "D130Kw_6_7L" }, // 3-Phase 130Kw
            { 68, "D130Kw_6_7L" }, // 3-Phase 130Kw
            { 69, "D30Kw_2_2L" }, // 3-Phase 30Kw
            { 70, "D35Kw_3_3L" }, // 3-Phase 35Kw
            { 71, "D35Kw_3_3L" }, // 3-Phase 35Kw
            { 72, "D35Kw_3_3L" }, // 3-Phase 35Kw
            { 73, "D35Kw_3_3L" }, // 3-Phase 35Kw
            { 74, "D35Kw_3_3L" }, // 3-Phase 35Kw
            { 75, "D35Kw_3_3L" }, // 3-Phase 35Kw
            { 76, "D40Kw_3_3L" }, // 3-Phase 40Kw
            { 77, "D40Kw_3_3L" }, // 3-Phase 40Kw
            { 78, "D40Kw_3_3L" }, // 3-Phase 40Kw
            { 79, "D40Kw_3_3L" }, // 3-Phase 40Kw
            { 80, "D50Kw_3_3L" }, // 3-Phase 50Kw
            { 81, "D50Kw_3_3L" }, // 3-Phase 50Kw
            { 82, "D50Kw_3_3L" }, // 3-Phase 50Kw
        };
        /// <summary>
        /// Returns "Unknown" for any group that is not in the map, such as 0, 18 or 83.
        /// </summary>
        public string Get_Duality_Engine_Size(int parameter_group)
        {
            // The catch covers the KeyNotFoundException raised by the indexer for a missing key.
            try
            {
                return Duality_KWs[parameter_group];
            }
            catch
            {
                return "Unknown";
            }
        }
    }
}
