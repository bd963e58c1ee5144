/*
 * Runs as a background loop. It drains Define.T_RecvDataQue, rebuilds packets framed by '$' and
 * '#' from the text stream, and dispatches each parsed Packet. Touch and percent updates go to
 * Define.MonData, register reads to Define.RegControl and chip IDs to Define.T_ChipID. Every valid
 * packet except touch and percent is also queued on Define.T_RPKQue. A partial frame stays in
 * m_sRData across iterations until its '#' arrives. Stop sets a volatile flag that DoWork checks
 * only between outer iterations, so the current chunk is finished first.
 */
using System;
using System.Threading;

namespace UnitedUI
{
    class ReceiveThread
    {
        private volatile bool m_bStop;
        private volatile string m_sRData = "";
        private static Mutex m_mfmMutex = new Mutex();


        public void Stop()
        {
            m_bStop = true;
        }

        public void DoWork()
        {
            while (!m_bStop)
            {
                if (Define.T_RecvDataQue.Count == 0)
                {
                    // When the queue is empty, the loop sleeps 1 ms instead of spinning.
                    Thread.Sleep(1);
                    continue;
                }

                // One chunk is appended per outer pass; the inner loop then pulls out every
                // complete frame it holds.
                m_sRData += Define.T_RecvDataQue.Dequeue();

                while (m_sRData.Length > 0)
                {
                    int offset = m_sRData.IndexOf('$');

                    // Bytes before the first '$', or all of them when there is none, cannot belong
                    // to a packet and are discarded.
                    if (offset == -1)
                    {
                        m_sRData = "";
                        break;
                    }
                    if (offset > 0)
                    {
                        m_sRData = m_sRData.Substring(offset);
                        offset = 0;
                    }

                    int ePos = m_sRData.IndexOf('#');

                    // If no '#' has arrived yet, the '$'-led remainder is kept and waits for the
                    // next chunk.
                    if (ePos == -1)
                    {
                        break;
                    }

                    // Takes the text up to and including the first '#'. If a later '$' comes
                    // before it, the earlier start is dropped, so "$AB$CD#" becomes "$CD#".
                    string sTgt = m_sRData.Substring(offset, ePos + 1);
                    int sPos = sTgt.LastIndexOf('$');

                    if (sPos != 0)
                    {
                        sTgt = sTgt.Substring(sPos);
                    }

                    Packet packet = new Packet(sTgt);
                    // Relay status replies are not written to the debug log; every other frame is.
                    if (packet.Kind != Packet.Kinds.HwReadRelayStatus)
                    {
                        ADLib.SystemLog.DBGOUT("[RECV][" + sTgt + "]");
                    }

                    if (packet.IsPacket)
                    {
                        switch (packet.Kind)
                        {
                            case Packet.Kinds.RegRead:
                                Define.RegControl.SetVals(packet.RCount, packet.RegData);
                                break;
                            case Packet.Kinds.RegMonTouch:
                                Define.MonData.SetTouch(packet.Touch);
                                if (Define.GV.gMonLogEnabled)
                                {
                                    DoLog();
                                }
                                break;
                            case Packet.Kinds.RegMonPercent:
                                Define.MonData.SetPercent(packet);
                                break;
                            case Packet.Kinds.RegMonPercentOneCh:
                                Define.MonData.SetPercentOneChannel(packet);
                                break;

                            case Packet.Kinds.RegReadChipId:
                                Define.T_ChipID = packet.ChipID;
                                break;
                            case Packet.Kinds.RegWriteChipId:
                                Define.T_ChipID = packet.ChipID;
                                break;
                        }
                        // Touch and percent packets are consumed only here. All other valid kinds,
                        // including the ones handled above, are also queued for consumers of
                        // T_RPKQue.
                        if (packet.Kind != Packet.Kinds.RegMonTouch
                         && packet.Kind != Packet.Kinds.RegMonPercent)
                        {
                            Define.T_RPKQue.Enqueue(packet);
                        }
                    }
                    else
                    {
                        ADLib.SystemLog.ERROUT("[RECV][ERROR PACKET][" + sTgt + "]");
                    }
                    // The consumed frame, including its '#', is removed whether or not it parsed
                    // as a packet.
                    m_sRData = m_sRData.Substring(ePos + 1);
                }
            }
        }

        /// <summary>
        /// Builds one log row per touch packet. In ALL mode it prints touch flags and the latest
        /// averaged percents; in Touch mode only touch flags; any other mode prints nothing.
        /// Percent values are the last published averages, so the percent log is written at the
        /// touch packet rate.
        /// </summary>
        private void DoLog()
        {
            string per = "";
            string touch = "";

            for (int ch = 0; ch < Define.MAX_CH_CNT; ch++)
            {
                ChannelData data = Define.MonData.GetData(ch);
                if (Define.T_MDDisplay == Define.MDDisplay.ALL)
                {
                    if (Define.GV.gMonLogEnabled)
                    {
                        touch += data.Touch ? " 1" : " 0";
                        per += " " + data.Percent;
                    }
                }
                else if (Define.T_MDDisplay == Define.MDDisplay.Touch)
                {
                    touch += data.Touch ? " 1" : " 0";
                }

            }
            if (Define.T_MDDisplay == Define.MDDisplay.ALL)
            {
                Define.TouchLog.Print(touch);
                Define.PercentLog.Print(per);
            }
            else if (Define.T_MDDisplay == Define.MDDisplay.Touch)
            {
                Define.TouchLog.Print(touch);
            }
        }
    }
}
