/*
 * Checks an address-change record and fills in its defaults, then uploads it and merges the
 * service's reply back into it. Add must run first, because it sets UploadStatus to WaitUpload,
 * the only status Upload accepts. Upload clones the record into a request and sends it. It then
 * sets the status, time and message from the outcome and copies non-blank returned fee, sender and
 * routing fields onto the same record object, which it also returns.
 */
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using System;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    public class OpRecordChangeAddressBillBiz : EasySington<OpRecordChangeAddressBillBiz>
    {

        /// <summary>
        /// 校验并补全默认值
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public ExecuteResult<string> Add(OpRecordChangeAddressBillDO entity)
        {
            // The result starts as a success and is only switched to failure by the checks below.
            // Add changes the entity in place and returns no payload.
            var executeResult = ExecuteResult<string>.CreateSuccessResult("");
            //验证
            if (string.IsNullOrWhiteSpace(entity.WaybillNo))
            {
                // Because this is an else-if chain, only the first missing field is reported: the
                // waybill number is checked before the three-segment code.
                executeResult.SetFail("运单号不能为空！");
            }
            else if (string.IsNullOrWhiteSpace(entity.ThreeCode))
            {
                executeResult.SetFail("新三段码不能为空！");
            }

            if (!executeResult.IsOK)
            {
                return executeResult;
            }
            // The record fails only when both weights are zero or negative. For example,
            // WeighWeight 0 and InputWeight 1.5 passes.
            if(entity.WeighWeight<=0 && entity.InputWeight <= 0)
            {
                executeResult.SetFail("称入重和输入重必须有一个大于0");
                return executeResult;
            }

            //添加默认值
            if (string.IsNullOrWhiteSpace(entity.Id))
            {
                // An Id is only generated when blank, so calling Add again on the same record
                // keeps its Id.
                entity.Id = Guid.NewGuid().ToString();
            }
            // The time is read once, so when CreateTime and ModifyTime are both defaulted they get
            // the same value.
            var systemDateTime = CoreTime.GetSystemTime;
            if (string.IsNullOrWhiteSpace(entity.CreateTime))
            {
                entity.CreateTime = systemDateTime;
            }
            if (string.IsNullOrWhiteSpace(entity.ModifyTime))
            {
                entity.ModifyTime = systemDateTime;
            }
            if (string.IsNullOrWhiteSpace(entity.UploadStatus))
            {
                entity.UploadStatus = ((int)UploadStatus.WaitUpload).ToString();
            }
            return executeResult;
        }

        public ExecuteResult<OpRecordChangeAddressBillDO> Upload(OpRecordChangeAddressBillDO ent)
        {
            var executeResult = ExecuteResult<OpRecordChangeAddressBillDO>.CreateSuccessResult(null);
            // Records in any other status, including Fail after an earlier attempt, are rejected
            // without calling the service.
            if (ent.UploadStatus != ((int)UploadStatus.WaitUpload).ToString())
            {
                executeResult.SetFail($"当前状态{EnumHelper.GetDescriptionByEnumKey<UploadStatus>(ent.UploadStatus)}，不支持上传");
                return executeResult;
            }

            //上传数据
            var model = ReflectUtil.CloneObject<OpRecordChangeAddressBillDO, UploadChangeAddressBillRequest>(ent);
            // The request carries the larger weight with two decimals. For example, InputWeight
            // 1.2 and WeighWeight 1.35 gives "1.35".
            model.InputWeight = (ent.InputWeight > ent.WeighWeight ? ent.InputWeight : ent.WeighWeight).ToString("f2");

            var temp = OpRecordChangeAddressService.UploadChangeAddressBill(model);

            // UploadTime is stamped whether the upload succeeds or fails.
            ent.UploadTime = CoreTime.GetSystemTime;
            if (temp.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                ent.UploadStatus = ((int)UploadStatus.Sessfull).ToString();
                ent.UploadResult = "上传成功";
            }
            else
            {
                ent.UploadStatus = ((int)UploadStatus.Fail).ToString();
                ent.UploadResult = temp.message;
                executeResult.SetFail(temp.message);
            }

            ent.UploadStatusName = EnumHelper.GetDescriptionByEnumKey<UploadStatus>(ent.UploadStatus);
            var systemDateTime = CoreTime.GetSystemTime;
            ent.ModifyTime = systemDateTime;
            var data = temp.Data;
            // With no reply data the record is still returned, and the result stays failed if the
            // code was not a success.
            if (data == null)
            {
                executeResult.ReturnObject = ent;
                return executeResult;
            }

            if (!string.IsNullOrWhiteSpace(data.Amount))
            {
                var money = new decimal();
                // When the text does not parse, TryParse leaves money at 0, and Amount is
                // overwritten with 0.
                decimal.TryParse(data.Amount, out money);
                ent.Amount = money;
            }


            if (!string.IsNullOrWhiteSpace(data.AmountType))
            {
                ent.AmountType = data.AmountType;
            }

            // Only non-blank reply values overwrite local fields. This also runs after a failed
            // code if data came back.
            if (!string.IsNullOrWhiteSpace(data.SenderTelephone))
            {
                ent.SenderTel = data.SenderTelephone;
            }

            if (!string.IsNullOrWhiteSpace(data.Sender))
            {
                ent.Sender = data.Sender;
            }

            if (!string.IsNullOrWhiteSpace(data.SenderDetailAddress))
            {
                ent.SenderDetailAddress = data.SenderDetailAddress;
            }

            if (!string.IsNullOrWhiteSpace(data.OpOrgCode))
            {
                ent.OpOrgCode = data.OpOrgCode;
            }

            if (!string.IsNullOrWhiteSpace(data.OpTime))
            {
                ent.OpTime = data.OpTime;
            }

            if (!string.IsNullOrWhiteSpace(data.WaybillNoSplit))
            {
                ent.WaybillNoSplit = data.WaybillNoSplit;
            }

            if (!string.IsNullOrWhiteSpace(data.DestOrgCode))
            {
                ent.DestOrgCode = data.DestOrgCode;
            }

            if (!string.IsNullOrWhiteSpace(data.ThreeCode))
            {
                // The service's code can replace the one checked in Add.
                ent.ThreeCode = data.ThreeCode;
            }

            if (!string.IsNullOrWhiteSpace(data.ProvinceName))
            {
                ent.Province = data.ProvinceName;
            }

            if (!string.IsNullOrWhiteSpace(data.CityName))
            {
                ent.City = data.CityName;
            }

            if (!string.IsNullOrWhiteSpace(data.RegionName))
            {
                ent.Region = data.RegionName;
            }

            executeResult.ReturnObject = ent;
            return executeResult;
        }

    }
}
