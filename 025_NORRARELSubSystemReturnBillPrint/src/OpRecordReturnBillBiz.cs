/*
 * Checks return-label records before they are kept, answers whether a waybill already has an
 * enabled record, lists records and sends a record to the central service. Add and Upload both
 * report through an ExecuteResult and fail with a user-facing message rather than throwing.
 * Lookups and listing pass straight through to the data-access object created in the constructor.
 * Upload only accepts records still in the None upload state, and it writes the outcome, upload
 * time and modify time back onto the same entity it returns.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    /// <summary>
    /// 操作记录--退货面单业务处理类
    /// </summary>
    public class OpRecordReturnBillBiz : EasySington<OpRecordReturnBillBiz>
    {
        /// <summary>
        /// Data-access object that every lookup and listing call goes through; it is set once in
        /// the constructor.
        /// </summary>
        private IOpRecordReturnBillDao _recordDao;

        public OpRecordReturnBillBiz()
        {
            _recordDao = new OpRecordReturnBillDao();
        }

        /// <summary>
        /// 添加操作记录
        /// </summary>
        public ExecuteResult<string> Add(OpRecordReturnBillDO entity)
        {
            // Starts as success; each check below may switch it to failure with a message.
            ExecuteResult<string> result = ExecuteResult<string>.CreateSuccessResult("");
            // The else-if chain reports only the first missing field, checked in this order:
            // waybill, destination code, destination name, then three-segment code.
            if (string.IsNullOrWhiteSpace(entity.WaybillNo))
            {
                result.SetFail("运单号不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(entity.DestOrgCode))
            {
                result.SetFail("目的网点不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(entity.DestOrgName))
            {
                result.SetFail("目的网点名称不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(entity.ThreeCode))
            {
                result.SetFail("新三段码不能为空！");
            }
            // Returning here means the weight check never runs after a field failure, so the
            // caller gets exactly one message.
            if (!result.IsOK) return result;

            // Either weight is enough: a weighed weight of 0 with an input weight of 0.5 passes,
            // while both zero or negative fails.
            if (entity.WeighWeight <= 0 && entity.InputWeight <= 0)
            {
                result.SetFail("称入重和输入重必须有一个大于0");
                return result;
            }

            // Defaults are filled only where the caller left a value blank, so a record keeps any
            // Id, times or upload status it already has.
            if (string.IsNullOrWhiteSpace(entity.Id))
            {
                entity.Id = Guid.NewGuid().ToString();
            }
            // Read once so that CreateTime and ModifyTime get the same value when both are blank.
            string currTime = CoreTime.GetSystemTime;
            if (string.IsNullOrWhiteSpace(entity.CreateTime))
            {
                entity.CreateTime = currTime;
            }
            if (string.IsNullOrWhiteSpace(entity.ModifyTime))
            {
                entity.ModifyTime = currTime;
            }
            if (string.IsNullOrWhiteSpace(entity.UploadStatus))
            {
                entity.UploadStatus = ((int)Common.UploadStatus.None).ToString();
            }
            return result;
        }

        /// <summary>
        /// 是否存在运单号记录
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <returns>ture存在 false不存在</returns>
        public bool ExistWaybillNo(string waybillNo)
        {
            bool result = false;
            // A blank waybill number returns false without touching the database.
            if (string.IsNullOrWhiteSpace(waybillNo))
            {
                return result;
            }
            result = _recordDao.ExistWaybillNo(waybillNo);
            return result;
        }

        /// <summary>
        /// 获取操作记录列表
        /// </summary>
        /// <param name="waybillNo">运单号</param>        
        /// <returns>操作记录列表</returns>
        public IList<OpRecordReturnBillDO> GetList(string waybillNo)
        {
            return _recordDao.GetList(waybillNo);
        }

        /// <summary>
        /// 操作记录上传
        /// </summary>
        public ExecuteResult<OpRecordReturnBillDO> Upload(OpRecordReturnBillDO ent)
        {
            ExecuteResult<OpRecordReturnBillDO> result = ExecuteResult<OpRecordReturnBillDO>.CreateSuccessResult(null);
            // Only records still in the None state may be uploaded; a record that already
            // succeeded or failed is rejected with its status description in the message.
            if (ent.UploadStatus != ((int)Common.UploadStatus.None).ToString())
            {
                result.SetFail(string.Format("当前状态{0}，不支持上传", Framework.Client.CoreManager.EnumHelper.GetDescriptionByEnumKey<Common.UploadStatus>(ent.UploadStatus)));
                return result;
            }
            // Copies the matching properties of the record into the request object.
            var forUpload = ReflectUtil.CloneObject<OpRecordReturnBillDO, UploadExpReturnRequest>(ent);
            // Sends the larger of the two weights with two decimals; for example, an input weight
            // of 1.2 and a weighed weight of 3 give "3.00".
            forUpload.InputWeight = (ent.InputWeight > ent.WeighWeight ? ent.InputWeight : ent.WeighWeight).ToString("f2");
            forUpload.DeviceType = AppConst.DeviceType;
            var response = OpRecordPrintReturnBillService.UploadExpReturn(forUpload);
            // The upload time is stamped whether the call succeeds or fails.
            ent.UploadTime = CoreTime.GetSystemTime;
            if (response.code == NORRAREL.SubSystem.Common.PdaHttpStatus.SERVER_SUCCESS)
            {
                ent.UploadStatus = ((int)Common.UploadStatus.Success).ToString();
                ent.UploadResult = "上传成功";
            }
            else
            {
                // Any response code other than SERVER_SUCCESS marks the record as failed and keeps
                // the server's message as the result.
                ent.UploadStatus = ((int)Common.UploadStatus.Fail).ToString();
                ent.UploadResult = response.message;
            }
            // The display name is refreshed from the new status so that it matches the stored
            // status key.
            ent.UploadStatusName = Framework.Client.CoreManager.EnumHelper.GetDescriptionByEnumKey<Common.UploadStatus>(ent.UploadStatus);
            ent.ModifyTime = CoreTime.GetSystemTime;
            result.ReturnObject = ent;
            return result;
        }
    }
}
