/*
 * Three event data classes: one passes a login result as a bool, and two pass a status change as a
 * plain string.
 */
using System;

namespace BradeLix
{
    public class iServiceLoginArgs : EventArgs
    {
        public bool Result;

        public iServiceLoginArgs(bool result)
        {
            this.Result = result;
        }
    }

    /// <summary>
    /// Status is free text; these classes define no fixed set of values for it.
    /// </summary>
    public class iLinkStatusChangedArgs : EventArgs
    {
        public string Status;

        public iLinkStatusChangedArgs(string status)
        {
            this.Status = status;
        }
    }

    public class iViewStatusChangedArgs : EventArgs
    {
        public string Status;

        public iViewStatusChangedArgs(string status)
        {
            this.Status = status;
        }
    }
}
