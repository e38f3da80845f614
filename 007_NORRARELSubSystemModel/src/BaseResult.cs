/*
 * Carries the outcome of an operation as a success flag, a message, a record count and a Guid,
 * filled through whichever constructor matches what the caller knows.
 */
using System;

namespace NORRAREL.SubSystem.Model
{
    public class BaseResult
    {
        /// <summary>
        /// Leaves Status false, StatusMessage null and RecordCount zero; no constructor sets Guid,
        /// so it stays null unless assigned.
        /// </summary>
        public BaseResult()
        {
        }

        public BaseResult(bool status)
        {
            this.Status = status;
        }

        public BaseResult(bool status, string statusMessage)
        {
            this.Status = status;
            this.StatusMessage = statusMessage;
        }

        public BaseResult(bool status, string statusMessage, int recordCount)
        {
            this.Status = status;
            this.StatusMessage = statusMessage;
            this.RecordCount = recordCount;
        }
        public bool Status { get; set; }

        public String StatusMessage { get; set; }

        public int RecordCount { get; set; }

        public string Guid { get; set; }
    }
}
