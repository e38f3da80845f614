/*
 * Keeps combined pickup-and-packaging records in the local SubSystemOP.db database and picks
 * batches of pending records from the form's in-memory list for upload. The upload step calls
 * TakingAndBuildPackageService.UploadPackageDetail and writes back only the outcome fields, and
 * only when that call reports true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using System.Collections;

namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    public class TakingAndBuildPackageBiz
    {
        private GenericSqlSugarClient<OpRecordTakingAndBuildPackage> packageDetailClient;

        public TakingAndBuildPackageBiz()
        {
            this.packageDetailClient = new GenericSqlSugarClient<OpRecordTakingAndBuildPackage>("SubSystemOP.db");
        }

        /// <summary>
        /// 增加揽建合一明细
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool AddPackageDetailInfo(OpRecordTakingAndBuildPackage entity)
        {
            return this.packageDetailClient.Insert(entity) > 0;
        }

        /// <summary>
        /// 更新揽建合一明细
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
                // Database errors go to the shared UI handler instead of reaching the caller, so
                // the caller cannot tell whether the update happened.
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 删除揽建合一明细
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public void DeletePackageDetailByIds(string[] ids)
        {
            packageDetailClient.DeleteByIds(ids);
        }
        
        /// <summary>
        /// 按运单号查询揽建合一明细
        /// </summary>
        /// <param name="waybill"></param>
        /// <returns></returns>
        public OpRecordTakingAndBuildPackage SearchDetailByCode(string waybill)
        {
            return packageDetailClient.FindByClause(p => p.WaybillNo == waybill);
        }

        /// <summary>
        /// 揽建合一上传
        /// </summary>
        /// <returns></returns>
        public IList<OpRecordTakingAndBuildPackage> UploadTakingAndBuild()
        {
            List<OpRecordTakingAndBuildPackage> handlerSource = new List<OpRecordTakingAndBuildPackage>();
            // Status 1 marks records not yet uploaded, and records from a packaging scan take
            // priority.
            var pkgNos = FrmTakingAndBuild.SourceList?.Where(p => p.OpCode == ((int)OpCode.包装扫描).ToString() && p.UploadStatus == 1)?.Select(p => p.ContainerNo).ToList();
            if (pkgNos?.Count > 0)
            {
                // A package goes up as one batch: the pending records of any op code in the first
                // pending packaging-scan container, at most 50. For example, 60 pending records in
                // that container are sent as 50 now and 10 on a later pass.
                var firstPkgNo = pkgNos.First();
                handlerSource = FrmTakingAndBuild.SourceList?.Where(m => m.ContainerNo == firstPkgNo && m.UploadStatus == 1)?.Take(50).ToList();
            }
            else
            {
                // With no pending packaging scan, the first 50 pending records in list order are
                // taken.
                handlerSource = FrmTakingAndBuild.SourceList?.Where(m => m.UploadStatus == 1)?.Take(50).ToList();
            }
            if (handlerSource?.Count > 0)
            {
                var result = TakingAndBuildPackageService.UploadPackageDetail(handlerSource);
                if (result)
                {
                    // Only the three upload fields are written. On false the in-memory changes
                    // stay unsaved.
                    packageDetailClient.UpdateList(handlerSource, o => new { UploadResult = o.UploadResult, UploadStatus = o.UploadStatus, UploadTime = o.UploadTime });
                }
            }
            // The batch is returned, empty or not, for the caller's refresh.
            return handlerSource;
        }
    }
}
