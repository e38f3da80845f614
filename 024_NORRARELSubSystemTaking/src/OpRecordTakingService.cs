// 揽收服务：揽收扫描的校验、上传、删除、在线删除、可发量校验与异常上报，与第三方自动化揽收走同一组接口
// （/check/taking、/op/taking、/op/delTaking），即 047 的 OpRecordTakingForThirdPartService。
global using OpRecordTakingService = NORRAREL.SubSystem.TakingForThirdPart.OpRecordTakingForThirdPartService;
