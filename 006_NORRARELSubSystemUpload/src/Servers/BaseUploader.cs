/*
 * Common lifecycle for uploaders. Start sets IsRunning and hands the optional completion action to
 * the subclass's DoUpload. Stop only clears the flag, and OnMessage relays progress text to
 * listeners.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public abstract class BaseUploader : UploadInfoBaseData, IUploader
    {

        public event Action<string> OnMessage;

        protected void SendMessage(string msg)
        {
            OnMessage?.Invoke(msg);
        }

        public int UploadIndex { get; set; }

        public bool Inited { get; protected set; }

        public bool IsRunning { get; private set; }

        protected DateTime ActionTime;

        public abstract IList<UploadBaseInfo> GetUnUploadDataSource(SearchOptions option);

        public void Start(Action action)
        {
            IsRunning = true;
            this.DoUpload(action);
        }

        protected abstract void DoUpload(Action action);

        public void Stop()
        {
            // Does not interrupt DoUpload; it only changes what IsRunning reports.
            IsRunning = false;
        }

        public abstract BaseUploader InitDate(DateTime startTime, DateTime endTime);

        public void AutoStart()
        {
            // Passes null, so DoUpload must cope with a missing action.
            this.Start(null);
        }
    }
}
