/*
 * Shared helpers for settings forms. It caches function-permission lookups per function URL in a
 * static dictionary shared by all callers, and HasFunctionRight fills that cache through
 * InitAuthManagerFunctionRight before reading it. It also builds a file-dialog filter from
 * ImageConfiguration.ImageType, reports an input error and focuses the control, and deep-copies
 * objects through a JSON round trip.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.BaseSetting
{
    public class BaseCommons
    {
        /// <summary>
        /// Keyed by function URL. A null value records a lookup that threw or returned null, and
        /// that key is looked up again on the next request.
        /// </summary>
        private static readonly Dictionary<string, IDictionary<string, bool>> m_AuthManagerFunctionRight = new Dictionary<string, IDictionary<string, bool>>();
        private static DateTime? startDate;
        public static IDictionary<string, bool> HasFunctionRight(string functonUrl)
        {
            if (string.IsNullOrEmpty(functonUrl))
            {
                return null;
            }
            InitAuthManagerFunctionRight(functonUrl);
            return m_AuthManagerFunctionRight[functonUrl];
        }
        private static void InitAuthManagerFunctionRight(string functonUrl)
        {
            if (string.IsNullOrEmpty(functonUrl))
            {
                return;
            }
            IDictionary<string, bool> right = null;
            // Drops a cached null so that an earlier failed lookup is retried rather than served
            // again.
            if (m_AuthManagerFunctionRight.ContainsKey(functonUrl) && m_AuthManagerFunctionRight[functonUrl] == null)
            {
                m_AuthManagerFunctionRight.Remove(functonUrl);
            }
            if (!m_AuthManagerFunctionRight.ContainsKey(functonUrl))
            {
                try
                {
                    right = AuthManager.HasFunctionRight(functonUrl);
                }
                finally
                {
                    // Adding in finally records the key even when the lookup throws; the exception
                    // still propagates, and the stored null is removed and retried next time.
                    m_AuthManagerFunctionRight.Add(functonUrl, right);
                }
            }
        }

        public string GetImageExtension()
        {
            var csvFilter = "*.*";
            if (!string.IsNullOrEmpty(ImageConfiguration.ImageType))
            {
                var exts = ImageConfiguration.ImageType.Split('|');
                if (exts.Length > 0)
                {
                    // For "jpg|gif|bmp|png" this builds "*.jpg;*.gif;*.bmp;*.png;" and then trims
                    // the last semicolon. An empty ImageType keeps "*.*".
                    csvFilter = exts.Aggregate(string.Empty, (current, s) => current + ("*." + s + ";"));
                    csvFilter = csvFilter.TrimEnd(';');
                }
            }
            return csvFilter;
        }

        public void SetError(Control control, string error)
        {
            CommonUI.ShowNoticeMessageBox(error);
            control.Focus();
            // The cast to TextEdit requires AutoCompleteTextBox to be a TextEdit, otherwise it
            // throws.
            if (control is AutoCompleteTextBox || control is TextEdit)
            {
                ((TextEdit)control).SelectAll();
            }

        }

        /// <summary>
        /// Copies by serializing to JSON and back, so only what Json.NET serializes survives. Any
        /// exception returns default(T), which is null for reference types.
        /// </summary>
        public T Clone<T>(T RealObject)
        {
            try
            {
                //序列化
                var json = JsonConvert.SerializeObject(RealObject);
                //反序列化成对象
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
