/*
 * Holds one shared relay state, one jig-info record and three display callbacks (speed, chip ID,
 * monitor interval), plus a flag that MonitorData and ReceiveThread read to enable MFM, touch and
 * percent logging.
 */
using System;

namespace Class
{
    class GlobalVariables
    {
        #region Value
        public Class.Data.Relay JigRelay = new Class.Data.Relay();

        public Class.Data.JigInfo JI = new Class.Data.JigInfo();

        //for Delegate
        public delegate void DelDisplaySpeed(UInt16 speed);
        public DelDisplaySpeed delDisplaySpeed;
        public delegate void DelDisplayChipId(string chipId);
        public DelDisplayChipId delDisplayChipId;
        public delegate void DelDisplayMonInverval(UInt16 speed);
        public DelDisplayMonInverval delDisplayMonInterval;

        public bool gMonLogEnabled = false;
        #endregion
    }
}
