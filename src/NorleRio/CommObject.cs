/*
 * Exposes the counters of the shared CommService.Service instance through a MarshalByRefObject, so
 * a remoting client reads them live through a proxy rather than from a copy. The four count
 * setters discard the value they are given.
 */
using System;

namespace NorleRio
{
    public class CommObject : MarshalByRefObject
    {
        public CommObject()
        {
        }

        public int AddressCount
        {
            get
            {
                return CommService.Service.AddressCount;
            }

            set
            {
                // Nothing to set
            }
        }

        public int CustomerCount
        {
            get
            {
                return CommService.Service.CustomerCount;
            }

            set
            {
                // Nothing to set
            }
        }

        public int FileCount
        {
            get
            {
                return CommService.Service.FileCount;
            }

            set
            {
                // Nothing to set
            }
        }

        public int MessageCount
        {
            get
            {
                return CommService.Service.MessageCount;
            }

            set
            {
                // Nothing to set
            }
        }

        /// <summary>
        /// The only property that writes back: the value goes straight to CommService.Service.
        /// </summary>
        public int SendFlag
        {
            get { return CommService.Service.SendFlag; }
            set
            {
                CommService.Service.SendFlag = value;
            }
        }
    }
}
