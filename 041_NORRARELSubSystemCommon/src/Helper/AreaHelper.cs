/*
 * Province, city and district records for the address pickers, read once from Config\Area.json
 * beside the program (each record: Id, AreaName, Level 1 to 3, ParentId). The lists and tables
 * below filter them by level and parent; GetParentAreaList walks up from an area to its province.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NORRAREL.SubSystem.Model.Common;
using System.Web;
using NORRAREL.SubSystem.Service.Contract;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Common.Helper
{
    public partial class AreaHelper
    {
        /// <summary>
        /// 所有
        /// </summary>
        private static List<AreaInfo> AllAreaList;
        /// <summary>
        /// Because this is static readonly, it can be assigned only while the type is being
        /// initialized, and afterwards it stays the same for the life of the process.
        /// </summary>
        private static readonly string AreaString;

        static AreaHelper()
        {
            AreaString = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Area.json"));
            AllAreaList = JsonConvert.DeserializeObject<List<AreaInfo>>(AreaString) ?? new List<AreaInfo>();
        }

        public static List<AreaInfo> GetProvinceList()
        {
            return AllAreaList.FindAll(x => x.Level == 1);
        }

        public static List<AreaInfo> GetCityList()
        {
            return AllAreaList.FindAll(x => x.Level == 2);
        }

        public static List<AreaInfo> GetDistrictList()
        {
            return AllAreaList.FindAll(x => x.Level == 3);
        }

        public static DataTable GetDtProvince()
        {
            return Utils.ToDataTable(GetProvinceList());
        }

        public static DataTable GetDtCity()
        {
            return Utils.ToDataTable(GetCityList());
        }

        public static DataTable GetDtDistrict()
        {
            return Utils.ToDataTable(GetDistrictList());
        }

        /// <summary>
        /// 下级区域
        /// </summary>
        public static List<AreaInfo> GetAreaList(long parentId)
        {
            return AllAreaList.FindAll(x => x.ParentId == parentId);
        }

        public static List<AreaInfo> GetCityListByProvinceId(long provinceId)
        {
            return AllAreaList.FindAll(x => x.Level == 2 && x.ParentId == provinceId);
        }

        public static List<AreaInfo> GetDistrictListByCityIds(List<long> cityIds)
        {
            return AllAreaList.FindAll(x => x.Level == 3 && cityIds.Contains(x.ParentId));
        }

        /// <summary>
        /// 上级区域，由近及远
        /// </summary>
        public static List<AreaInfo> GetParentAreaList(long id)
        {
            var result = new List<AreaInfo>();
            var area = AllAreaList.FirstOrDefault(x => x.Id == id);
            while (area != null && (area = AllAreaList.FirstOrDefault(x => x.Id == area.ParentId)) != null)
            {
                result.Add(area);
            }
            return result;
        }
    }

    /// <summary>
    /// 省市区
    /// </summary>
    public class AreaInfo
    {
        public long Id { get; set; }
        public string AreaName { get; set; }
        /// <summary>
        /// 1 省，2 市，3 区县
        /// </summary>
        public int Level { get; set; }
        public long ParentId { get; set; }
    }
}
