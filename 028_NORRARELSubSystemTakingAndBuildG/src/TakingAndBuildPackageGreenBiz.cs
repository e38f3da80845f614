/*
 * Keeps local records of green-bag building in the SubSystemOP.db database and sends pending ones
 * to the server. Every local read and write goes through one typed database client created in the
 * constructor. The upload batch is drawn from FrmTakingAndBuildGreen.SourceList rather than from
 * the database, and after a successful upload the same objects' upload columns are written back
 * locally. The station check asks CommonDataService and keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndBuildGreenPackage
{
    public class TakingAndBuildPackageGreenBiz
    {
        private GenericSqlSugarClient<OpRecordTakingAndBuildPackage> packageDetailClient;

        public TakingAndBuildPackageGreenBiz()
        {
            packageDetailClient = new GenericSqlSugarClient<OpRecordTakingAndBuildPackage>("SubSystemOP.db");
        }

        /// <summary>
        /// 新增绿色等级包签建包签记录详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool AddPackageDetailInfo(OpRecordTakingAndBuildPackage entity)
        {
            // True only when the insert reports at least one affected row.
            return packageDetailClient.Insert(entity) > 0;
        }

        /// <summary>
        /// 更新绿色等级包签建包签记录详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public void UpdatePackageDetail(OpRecordTakingAndBuildPackage entity)
        {
            try
            {
                packageDetailClient.Update(entity);
            }
            catch (Exception ex)
            {
                // Update errors are shown through CommonUI.HandleUIException and not passed on, so
                // the method returns normally either way.
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 删除绿色等级包签建包签记录详情
        /// </summary>
        /// <param name="ids"></param>
        public void DeletePackageDetailByIds(string[] ids)
        {
            packageDetailClient.DeleteByIds(ids);
        }

        /// <summary>
        /// 查询绿色等级包签建包签记录详情
        /// </summary>
        /// <param name="waybill"></param>
        /// <returns></returns>
        public OpRecordTakingAndBuildPackage SearchDetailByCode(string waybill)
        {
            return packageDetailClient.FindByClause(p => p.WaybillNo == waybill, "", null);
        }

        /// <summary>
        /// 上传绿色等级包签建包签记录
        /// </summary>
        public IList<OpRecordTakingAndBuildPackage> UploadTakingAndBuild()
        {
            List<OpRecordTakingAndBuildPackage> uploadlst = new List<OpRecordTakingAndBuildPackage>();
            //查询待上传绿色等级包签建包
            List<string> uploadpackageNos = FrmTakingAndBuildGreen.SourceList?
            .Where(p => p.OpCode == ((int)OperateType.GreenPackage).ToString() && p.UploadStatus == (int)UploadStatus.NotUpload).Select(p => p.ContainerNo).ToList();
            // When any green-bag record is pending, the batch holds up to 50 pending records that
            // share the first such container number, whatever their op code. For example, 70
            // pending rows for that container give 50 now and 20 on a later call. Otherwise up to
            // 50 pending records of any kind are taken.
            if (uploadpackageNos?.Count > 0)
            {
                string firstPkgNo = uploadpackageNos.First();
                uploadlst = FrmTakingAndBuildGreen.SourceList?
                .Where(m => m.ContainerNo == firstPkgNo && m.UploadStatus == (int)UploadStatus.NotUpload).Take(50).ToList();
            }
            else
            {
                uploadlst = FrmTakingAndBuildGreen.SourceList?.Where(m => m.UploadStatus == (int)UploadStatus.NotUpload).Take(50).ToList();
            }
            // Local rows are updated only when the batch is non-empty and the service call returns
            // true. Only the three upload columns are written, taken from the same objects that
            // were sent. The batch is returned either way, and is null when SourceList is null.
            if ((uploadlst?.Count > 0) && TakingAndBuildGreenPackageService.UploadPackageDetail(uploadlst))
            {
                packageDetailClient.UpdateList(uploadlst, o => new
                {
                    UploadResult = o.UploadResult,
                    UploadStatus = o.UploadStatus,
                    UploadTime = o.UploadTime,
                });
            }
            return uploadlst;
        }

        /// <summary>
        /// 判断网点是否有绿色等级包签的权限
        /// </summary>
        /// <param name="stationcode"></param>
        /// <returns></returns>
        public bool CanStationBuildGreenPackage(string stationcode)
        {
            var buildGreenList = CommonDataService.FindBuildGreenPackageByStationCode(stationcode);
            // A null or empty list from CommonDataService means the station has no green-bag
            // permission.
            if (buildGreenList?.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
