/*
 * Plain data types shared across the station: scan results passed with barcode events, grid and
 * database rows that hold measurements as text, spreadsheet rows with a bit-flag update status,
 * upload records and sorter pipeline timings. CommonStruct only nests these classes and holds no
 * state of its own. None of the types validates or converts its values; callers fill and read the
 * members directly.
 */
using System;
using System.Collections.Generic;

namespace BarcodeScaner
{
    public class CommonStruct
    {
        /// <summary>
        /// One scan result carrying barcodes with their image areas, weight, volume, two bitmaps
        /// and timing. Several string fields start as empty or "0" rather than null, while
        /// CodeList, AreaList and both bitmaps start null until a producer sets them.
        /// </summary>
        public class CodeEventArgs
        {
            public string CameraID;
            public int OutputResult;
            public List<string> CodeList;
            public List<System.Drawing.Point[]> AreaList;
            public int Weight;
            public LogisticsBaseCSharp.LogisticsAPIStruct.VslbVolumeInfo VolumeInfo;
            public System.Drawing.Bitmap OriginalImage;
            public System.Drawing.Bitmap waybillImage;
            public DateTime BarcodeTime;
            public int StopCostTime;
            public string State = string.Empty;
            public string isOffline = "0";
            public string imgPath = "";
            public int billCodeMode = 0;
            public string opOrgCode = "";
            public string opCode = "";
            public string snNumber = "";
            public string imgSource = "";
            public long codeTimeStamp = 0;
        }

        /// <summary>
        /// Uses properties rather than fields, because Windows Forms data binding reads properties.
        /// Every column is a string, so numbers must be formatted by whoever fills a row.
        /// </summary>
        public class DgvBindingData
        {
            public string Index { get; set; }
            public string Barcode { get; set; }
            public string Weight { get; set; }
            public string Height { get; set; }
            public string Width { get; set; }
            public string Length { get; set; }
            public string TimeStamp { get; set; }
            public string SortCode { get; set; }
        }

        public class BestUploadInfo
        {
            List<string> Barcode { get; set; }
        }

        /// <summary>
        /// 从资信服务器下载的车次汇总信息
        /// </summary>
        public class CarDownLoadGoodsSummary
        {
            public string testSite { get; set; }
            public string plateNumber { get; set; }
            public int packageNum { get; set; }
            public double averageEfficiency { get; set; }
            public double manualBarcodeRate { get; set; }
            public DateTime startTime { get; set; }
            public double carLength { get; set; }
            public double carStorage { get; set; }
            public double maxEfficiency { get; set; }
            public double constantEfficiency { get; set; }
        }


        /// <summary>
        /// Each member is a single bit, so values combine with | and are kept in
        /// ExcelDataStruct.UpdateStatus as a plain int. For example, UpdateBarcode | UpdateStopTime
        /// is 1 + 8 = 9.
        /// </summary>
        public enum ExcelDataStatus
        {
            UpdateNothing = 0,
            UpdateBarcode = 1 << 0,
            UpdateWeightVolume = 1 << 1,
            UpdatePermit = 1 << 2,
            UpdateStopTime = 1 << 3,
            UpdateIsComplete = 1 << 4,
            UpdateTimeStamp = 1 << 5
        }

        /// <summary>
        /// Status labels are held as static strings rather than enum members, matching the
        /// string-typed BarcodeStatus property they are compared against.
        /// </summary>
        public class enumBarcodeStatus
        {
            public static string ManualBarcode = "补码";
            public static string PermitBarcode = "准入";
            public static string Forbidden = "不准入";
        }

        public class ExcelDataStruct
        {
            public int UpdateStatus { get; set; }
            public int Index { get; set; }
            private List<string> _barcode = new List<string>();
            public List<string> Barcode
            {
                get
                {
                    // Barcode may be set to null. The getter then hands out a new empty list on
                    // every read, so items added to that list are not kept.
                    if (_barcode == null)
                    {
                        return new List<string>();
                    }
                    return _barcode;
                }
                set
                {
                    _barcode = value;
                }
            }
            public DateTime TimeStamp { get; set; }
            public double Length { get; set; }
            public double Width { get; set; }
            public double Height { get; set; }
            public double Volume { get; set; }
            public int Weight { get; set; }
            public string BarcodeStatus { get; set; }
            public string StopTime { get; set; }
            private bool _isComplete = false;
            public bool IsComplete
            {
                get
                {
                    return _isComplete;
                }
                set
                {
                    _isComplete = value;
                }
            }
        }

        /// <summary>
        /// All columns, including IsUpload and CreateTime, are strings; parsing them is left to
        /// callers.
        /// </summary>
        public class DataBaseItem
        {
            public string Index { get; set; }
            public string Code { get; set; }
            public string Weight { get; set; }
            public string Length { get; set; }
            public string Width { get; set; }
            public string Height { get; set; }
            public string Volume { get; set; }
            public string IsUpload { get; set; }
            public string CreateTime { get; set; }
        }
    }

    /// <summary>
    /// Being a struct, assignment copies all five values, so changing a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct uploadStruct
    {
        public string waybillNo { get; set; }
        public string opOrgCode { get; set; }
        public string opCode { get; set; }
        public string snNumber { get; set; }
        public string imgSource { get; set; }
    }

    /// <summary>
    /// 分拣机管道时间
    /// </summary>
    public class VelmeroPipelineStruct
    {
        public string sortingPipeline;
        public long pipelineTime;

        /// <summary>
        /// Stores both arguments as given. pipelineTime is a long, the same type as minPipelineTime
        /// and maxPipelineTime in velmeroInfo.
        /// </summary>
        public VelmeroPipelineStruct(string _sortingPipeline, long _pipelineTime)
        {
            sortingPipeline = _sortingPipeline;

            pipelineTime = _pipelineTime;
        }
    }
}
