/*
 * Builds one Lodop print job per order, then either prints it, returns a preview bitmap, or saves
 * the preview to a file. Every public entry point runs printData first. printData parses TmplJson
 * into templJsonList, starts the job on PrinterName and fills the TmplHtml placeholders with order
 * fields. It then adds the watermark image, the HTML page and the barcode, QR and decoration
 * items. templJsonList is shared state that each printData call replaces, so addPrintWater and
 * addPrintItem always see the items of the last parsed template. Callers set PrinterName, TmplHtml
 * and TmplJson before printing.
 */
using System;
using System.Collections.Generic;
using NORRAREL.SubSystem.Model;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// Lodop打印封装类
    /// </summary>
    public class LodopPrintContent
    {
        /// <summary>
        /// Lodop实例,快捷键Alt+F11
        /// </summary>
        private Lodop.ILodopX MyLodop;
        /// <summary>
        /// 打印组件初始化
        /// </summary>
        public LodopPrintContent()
        {
            // One Lodop control serves every job of this object, and each printData call restarts
            // it with PRINT_INIT.
            MyLodop = new Lodop.LodopX();
        }

        /// <summary>
        /// Passed to SET_PRINTER_INDEX at the start of every job.
        /// </summary>
        private string printerName = "";
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string PrinterName
        {
            get { return printerName; }
            set { printerName = value; }
        }

        /// <summary>
        /// Every ${Name} token in this HTML is replaced by replaceTmplHtml before the page is
        /// added. A blank template gives a page with no HTML content.
        /// </summary>
        private string tmplHtml = "";
        /// <summary>
        /// 模板HTML代码
        /// </summary>
        public string TmplHtml
        {
            get { return tmplHtml; }
            set { tmplHtml = value; }
        }

        /// <summary>
        /// A JSON array of LodopTemplJson items with Tag, position, size, font and Value. The Tag
        /// of each item decides what addPrintWater and addPrintItem draw at its position.
        /// </summary>
        private string tmplJson = "";
        /// <summary>
        /// 模板项目JSON代码
        /// </summary>
        public string TmplJson
        {
            get { return tmplJson; }
            set { tmplJson = value; }
        }

        /// <summary>
        /// Replaced at the start of each printData. If the parse throws, printData stops before
        /// PRINT_INIT and this list keeps the items of the previous template.
        /// </summary>
        private List<LodopTemplJson> templJsonList = new List<LodopTemplJson>();

        /// <summary>
        /// 返回Lodop打印插件版本号
        /// </summary>
        /// <returns>版本号</returns>
        public string getLodopVersion()
        {
            return "";
        }

        /// <summary>
        /// Lodop打印
        /// </summary>
        /// <param name="orderInfo">订单数据对象</param>
        /// <returns></returns>
        public bool print(EC_OrderEntity orderInfo)
        {
            // printData catches its own exceptions, so false is returned when printData reports a
            // failure or when PRINT itself throws.
            try
            {
                //打印数据准备
                if (printData(orderInfo) != 0)
                {
                    return false;
                }
                //打印
                MyLodop.PRINT();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    
        /// <summary>
        /// Renders the order's label to a JPEG through SAVE_TO_FILE, reads it back into a Bitmap
        /// that no longer depends on the file, and deletes the file.
        /// </summary>
        public System.Drawing.Bitmap getPrintViewToPic(EC_OrderEntity orderInfo,int Width,int Height)
        {
            System.Drawing.Bitmap bt = null;
            try
            {
                //打印数据准备
                if (printData(orderInfo) != 0)
                {
                    return null;
                }
                // Turns off the save prompt so SAVE_TO_FILE writes straight to the given path
                // without user interaction.
                MyLodop.SET_SAVE_MODE("FILE_PROMPT", false);
                string tempFilePath = AppDomain.CurrentDomain.BaseDirectory + "PrintPicTemp\\ViewTemp";
                // The yyyyMMddHHmmssfff stamp gives 17 digits down to the millisecond, and the
                // waybill number is appended. Two previews of the same order collide only if they
                // are made in the same millisecond.
                string printPreveFile = tempFilePath + "\\" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + orderInfo.Waybill_no + ".jpg";
                // The folder sits under the application base directory and is created on first
                // use.
                if (!System.IO.Directory.Exists(tempFilePath))
                {
                    System.IO.Directory.CreateDirectory(tempFilePath);
                }
                MyLodop.SAVE_TO_FILE(printPreveFile);
                
                if (System.IO.File.Exists(printPreveFile))
                {
                    // Image.FromFile keeps the file locked until the image is disposed. The pixels
                    // are therefore copied into a new Bitmap and the source is disposed before the
                    // file is deleted.
                    System.Drawing.Image oImage = System.Drawing.Image.FromFile(printPreveFile);
                    bt = new System.Drawing.Bitmap(oImage);
                    oImage.Dispose();
                    System.IO.File.Delete(printPreveFile);
                }
            }
            catch (Exception)
            {
                // Any exception yields null, the same result as when SAVE_TO_FILE produced no
                // file, so callers must check for null.
                return null;
            }
            return bt;
        }

        /// <summary>
        /// Same rendering as getPrintViewToPic, but the image stays at fileDirectory\fileName.
        /// Every error is swallowed, so a caller can only learn of a failure by checking that the
        /// file exists.
        /// </summary>
        public void savePrintViewToPicLocal(EC_OrderEntity orderInfo, int Width, int Height,string fileDirectory,string fileName)
        {
            try
            {
                //打印数据准备
                if (printData(orderInfo) != 0)
                {
                    return;
                }
                MyLodop.SET_SAVE_MODE("FILE_PROMPT", false);
                string printPreveFile = fileDirectory +"\\"+ fileName;
                if (!System.IO.Directory.Exists(fileDirectory))
                {
                    System.IO.Directory.CreateDirectory(fileDirectory);
                }
                MyLodop.SAVE_TO_FILE(printPreveFile);
            }
            catch (Exception)
            {
            }
        }
       
        /// <summary>
        /// 内部使用，打印数据初始化
        /// </summary>
        /// <param name="orderInfo">订单对象信息</param>
        /// <returns></returns>
        private int printData(EC_OrderEntity orderInfo)
        {
            // Order matters. The template list must be parsed before addPrintWater and
            // addPrintItem read it, and PRINT_INIT must come before every ADD_PRINT call so the
            // items belong to this job.
            try
            {
                //模板项json转换
                templJsonList = JsonConvert.DeserializeObject<List<LodopTemplJson>>(tmplJson);
                //初始化
                MyLodop.PRINT_INIT(orderInfo.Waybill_no);
                //选择默认打印机
                MyLodop.SET_PRINTER_INDEX(printerName);
                //替换模板内变量
                string tmplHtmlDate = replaceTmplHtml(orderInfo);
                //背景水印
                addPrintWater(orderInfo);
                //绘制模板背景
                MyLodop.ADD_PRINT_HTM(0, 0, "100mm", "180mm", tmplHtmlDate);
                //绘制打印条形码、二维码等项目
                addPrintItem(orderInfo);
                // Returns 0 on success and -1 when any step threw. Items added before the failure
                // stay in the job.
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 内部使用，替换模板HTML内的变量值
        /// </summary>
        /// <returns></returns>
        private string replaceTmplHtml(EC_OrderEntity orderInfo)
        {
            // Each ${Name} token is replaced in turn by an order field. String.Replace with a null
            // field removes the token, so missing data leaves a blank rather than the placeholder
            // text.
            string htmlDate = tmplHtml;
            try
            {
                // A blank template returns an empty string without reading any order field.
                if (string.IsNullOrWhiteSpace(tmplHtml))
                {
                    return "";
                }
                // The product type holds <br/> tags, so it breaks into lines inside the HTML.
                string productType = LodopPrintHelper.getProductType(orderInfo);

                htmlDate = htmlDate.Replace("${Amount}", LodopPrintHelper.getAmountMoney(orderInfo));
                htmlDate = htmlDate.Replace("${ProductType}", productType);
                htmlDate = htmlDate.Replace("${ThreeSegmentCode}", orderInfo.Three_segment_code);
                htmlDate = htmlDate.Replace("${PackageName}", orderInfo.Package_centerCode);
                // ${watermark} is cleared from the HTML because addPrintWater draws the watermark
                // as a separate image item.
                htmlDate = htmlDate.Replace("${watermark}", "");
                htmlDate = htmlDate.Replace("${ToName}", orderInfo.Recever_name);
                htmlDate = htmlDate.Replace("${ToMobile}", orderInfo.Recever_phone);
                // The masked form keeps the first three characters and everything from the eighth
                // on, e.g. 12345678901 → 123****8901.
                htmlDate = htmlDate.Replace("${ToMobileHide}", LodopPrintHelper.GetSecuredPhone(orderInfo.Recever_phone));
                htmlDate = htmlDate.Replace("${ToProvince}", orderInfo.Recever_prov);
                htmlDate = htmlDate.Replace("${ToCity}", orderInfo.Recever_city);
                htmlDate = htmlDate.Replace("${ToArea}", orderInfo.Recever_area);
                htmlDate = htmlDate.Replace("${ToAdress}", orderInfo.Recever_address);
                htmlDate = htmlDate.Replace("${FromName}", orderInfo.Sender_name);
                htmlDate = htmlDate.Replace("${FromMobile}", orderInfo.Sender_phone);
                htmlDate = htmlDate.Replace("${FromMobileHide}", LodopPrintHelper.GetSecuredPhone(orderInfo.Sender_phone));
                htmlDate = htmlDate.Replace("${FromProvince}", orderInfo.Sender_prov);
                htmlDate = htmlDate.Replace("${FromCity}", orderInfo.Sender_city);
                htmlDate = htmlDate.Replace("${FromArea}", orderInfo.Sender_area);
                htmlDate = htmlDate.Replace("${FromAdress}", orderInfo.Sender_address);
                // Date and time come from two separate DateTime.Now reads at fill time, not from
                // the order.
                htmlDate = htmlDate.Replace("${PrintDate}", System.DateTime.Now.ToString("yyyy/MM/dd"));
                htmlDate = htmlDate.Replace("${PrintTime}", System.DateTime.Now.ToString("HH:mm:ss"));
                // ${Volume} always gets the 数量： prefix. ${Weight} becomes blank when Order_weight
                // is empty.
                htmlDate = htmlDate.Replace("${Volume}", "数量：" + orderInfo.Product_number);
                htmlDate = htmlDate.Replace("${Weight}", string.IsNullOrEmpty(orderInfo.Order_weight) ? "" : "重量：" + orderInfo.Order_weight);
                htmlDate = htmlDate.Replace("${Remark}", orderInfo.Order_remark);
                htmlDate = htmlDate.Replace("${Goods}", orderInfo.Product_name);
                htmlDate = htmlDate.Replace("${OrderNumber}", orderInfo.Order_id);
                // The last four characters of the receiver phone. The result is empty when the
                // phone is empty or shorter than four characters.
                htmlDate = htmlDate.Replace("${ToMobileTail}", LodopPrintHelper.getBuyMobileLastFour(orderInfo));
                htmlDate = htmlDate.Replace("${LogisticCode}", orderInfo.Waybill_no);
  
            }
            catch
            {
                // Any exception drops the whole template and returns an empty string rather than a
                // partly filled one.
                return "";
            }
            return htmlDate;
        }

        /// <summary>
        /// 根据订单信息实体生成水印图片并进行绘制
        /// </summary>
        /// <param name="orderInfo"></param>
        public void addPrintWater(EC_OrderEntity orderInfo)
        {
            try
            {
                // splitShortAddress returns null for an empty Three_segment_code. Reading
                // WaterCode from it then throws, and the empty catch below ends the method without
                // a watermark.
                string waterCode = LodopPrintHelper.splitShortAddress(orderInfo).WaterCode;

                // WaterCode is empty or unset when the routing code is shorter than 11 characters
                // or does not split into the expected number of parts.
                if (string.IsNullOrWhiteSpace(waterCode))
                {
                    return;
                }

                if (templJsonList != null && templJsonList.Count > 0)
                {
                    foreach (LodopTemplJson templJsonItem in templJsonList)
                    {
                        if (templJsonItem != null && templJsonItem.Tag != null)
                        {
                            // Only ${watermark} items are used here, and each such item in the
                            // list gets its own image.
                            if (templJsonItem.Tag.CompareTo("${watermark}") == 0)
                            {
                                int imgWidth = LodopPrintHelper.pxToIntConvert(templJsonItem.Width);
                                // The bitmap is 1.5 times the item height, e.g. Height 40px gives
                                // a 60-pixel tall image. ADD_PRINT_IMAGE below still receives the
                                // item's original Width and Height strings.
                                int imgHeight = (int)(LodopPrintHelper.pxToIntConvert(templJsonItem.Height) * 1.5);
                                // The template font size is converted from px to points (×0.75)
                                // before the GDI+ font is built.
                                var font = new System.Drawing.Font(templJsonItem.FontFamily, LodopPrintHelper.fontSizeConvert(templJsonItem.FontSize), System.Drawing.FontStyle.Bold);
                                string bs64Img = LodopPrintHelper.GetBase64FromImage(waterCode, imgWidth, imgHeight, font);
                                font.Dispose();
                                // The JPEG is embedded as a base64 data URI, so no temporary file
                                // is needed.
                                MyLodop.ADD_PRINT_IMAGE(templJsonItem.Top, templJsonItem.Left, templJsonItem.Width, templJsonItem.Height, "data:image/jpg;base64," + bs64Img);
                                continue;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks the parsed template items and adds a Lodop item for each recognised Tag, skipping
        /// unknown tags. This method has no catch of its own, so an exception propagates to
        /// printData, which returns -1 with the remaining items not added.
        /// </summary>
        public void addPrintItem(EC_OrderEntity orderInfo)
        {
            if (templJsonList != null && templJsonList.Count > 0)
            {
                foreach (LodopTemplJson templJsonItem in templJsonList)
                {
                    if (templJsonItem != null && templJsonItem.Tag != null)
                    {
                        // A barcode tag whose order value is blank draws nothing, because the
                        // else-if chain finds no other match for it.
                        if (!string.IsNullOrWhiteSpace(orderInfo.Package_centerCode) && templJsonItem.Tag.CompareTo("${PackagePosition}") == 0)
                        {
                            // 128A selects the Code 128 subset A symbology by name.
                            MyLodop.ADD_PRINT_BARCODE(templJsonItem.Top, templJsonItem.Left, templJsonItem.Width, templJsonItem.Height, "128A", orderInfo.Package_centerCode);
                            continue;
                        }
                        else if (!string.IsNullOrWhiteSpace(orderInfo.Waybill_no) && templJsonItem.Tag.CompareTo("${LogisticPosition}") == 0)
                        {
                            MyLodop.ADD_PRINT_BARCODE(templJsonItem.Top, templJsonItem.Left, templJsonItem.Width, templJsonItem.Height, "128A", orderInfo.Waybill_no);
                            continue;
                        }
                        else if (templJsonItem.Tag.CompareTo("${autoSortCodePosition}") == 0)
                        {
                            // The QR payload is the JSON from getQRCodeJson. SET_PRINT_STYLEA with
                            // index 0 targets the item just added, so these style calls must stay
                            // directly after ADD_PRINT_BARCODE. Byte mode with UTF-8 lets
                            // non-ASCII text in the JSON be encoded.
                            MyLodop.ADD_PRINT_BARCODE(templJsonItem.Top, templJsonItem.Left, templJsonItem.Width, templJsonItem.Height, "QRCode", LodopPrintHelper.getQRCodeJson(orderInfo));
                            MyLodop.SET_PRINT_STYLEA(0, "QRCodeEncodeMode", "B");
                            MyLodop.SET_PRINT_STYLEA(0, "DataCharset", "UTF-8");
                            continue;
                        }
                        else if (templJsonItem.Tag.CompareTo("${receiverLogo}") == 0 || templJsonItem.Tag.CompareTo("${printTimeLogo}") == 0)
                        {
                            // For these two tags, Value holds a JSON array of sub-items whose Top
                            // and Left are offsets from the parent item. For example, a parent Top
                            // of 100px plus a sub-item Top of 5px places the sub-item at 105px.
                            List<LodopTempItemValueJson> templItemValJsonList = JsonConvert.DeserializeObject<List<LodopTempItemValueJson>>(templJsonItem.Value);
                            if (templItemValJsonList != null && templItemValJsonList.Count > 0)
                            {
                                foreach (LodopTempItemValueJson templItemValJson in templItemValJsonList)
                                {
                                    string top = "";
                                    string left = "";
                                    // Only shape and text sub-items are drawn. A null Type throws
                                    // and stops the remaining items of the job.
                                    if (templItemValJson.Type.CompareTo("shape") == 0)
                                    {
                                        top = LodopPrintHelper.sizeToAdd(templJsonItem.Top, templItemValJson.Top);
                                        left = LodopPrintHelper.sizeToAdd(templJsonItem.Left, templItemValJson.Left);
                                        MyLodop.ADD_PRINT_SHAPE(templItemValJson.ShapeType, top, left, templItemValJson.Width, templItemValJson.Height, templItemValJson.LineStyle, templItemValJson.LineWidth, templItemValJson.Color);
                                        continue;
                                    }
                                    else if (templItemValJson.Type.CompareTo("text") == 0)
                                    {
                                        top = LodopPrintHelper.sizeToAdd(templJsonItem.Top, templItemValJson.Top);
                                        left = LodopPrintHelper.sizeToAdd(templJsonItem.Left, templItemValJson.Left);
                                        MyLodop.ADD_PRINT_TEXT(top, left, templItemValJson.Width, templItemValJson.Height, templItemValJson.Value);
                                        // Index 0 styles the text just added, and FontSize goes
                                        // from px to points, e.g. 16px → 12.
                                        MyLodop.SET_PRINT_STYLEA(0, "FontSize", LodopPrintHelper.fontSizeConvert(templItemValJson.FontSize));
                                        MyLodop.SET_PRINT_STYLEA(0, "Bold", templItemValJson.Bold);
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
