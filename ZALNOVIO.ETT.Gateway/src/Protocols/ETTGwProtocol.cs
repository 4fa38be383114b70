using System;
using System.Collections.Generic;
using System.Text;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Core.Interfaces;
using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Gateway.Enums;

namespace ZALNOVIO.ETT.Gateway.Protocols
{
    /// <summary>
    /// Commands to the gateway over a string communicator (the HTTP communicator sends each payload
    /// as /remote/gateway.php?data=&lt;payload&gt;).
    ///
    /// Payload: one frame written as upper-case hex pairs. The first byte is the command, numbers
    /// are big-endian, addresses are 4 bytes:
    ///   01                         read version        -> ACK vvvv (2 bytes, major, minor)
    ///   02 tt                      project start, tt = checksum type (00 DmxGw3, FF ChecksumAll)
    ///   03 aaaaaaaa dd..           project data, at most 32 bytes at address aaaaaaaa
    ///   04 ssss                    project end with checksum ssss
    ///   05                         restart
    ///   06 tt                      firmware start, tt = checksum type
    ///   07 aaaaaaaa dd..           firmware data, one flash page at address aaaaaaaa
    ///   08 ssss                    firmware end with checksum ssss
    /// Reply: "ACK" followed by the hex of the answer bytes (if any), or "NAK" followed by a text.
    /// Checksum: 16-bit sum since the start command, over the data bytes (DmxGw3) or over every byte
    /// of the data frames (ChecksumAll). The gateway answers NAK to an end with another sum.
    /// </summary>
    public class ETTGwProtocol : ETTLogEvents
    {
        #region Constants
        public const byte CMD_VERSION = 0x01;
        public const byte CMD_START = 0x02;
        public const byte CMD_DATA = 0x03;
        public const byte CMD_END = 0x04;
        public const byte CMD_RESTART = 0x05;
        public const byte CMD_FW_START = 0x06;
        public const byte CMD_FW_DATA = 0x07;
        public const byte CMD_FW_END = 0x08;
        public const string REPLY_ACK = "ACK";
        #endregion

        #region private member
        private IETTStringCommunicator m_Communicator;
        private ETTGwChecksumType m_ChecksumType;
        private string m_Reply;
        private Exception m_Error;
        private int m_Sum;
        #endregion

        public ETTGwProtocol(ETTGwChecksumType _ChecksumType, IETTStringCommunicator _Communicator)
        {
            m_ChecksumType = _ChecksumType;
            m_Communicator = _Communicator;
            m_Communicator.Received += new EventHandler<EventString>(Event_Received);
            m_Communicator.Error += new EventHandler<EventException>(Event_Error);
        }

        #region public commands
        public bool GetVersion(ETTGwVersion _Version)
        {
            byte[] Answer;
            if (!Send(new byte[] { CMD_VERSION }, out Answer)) return false;
            if (Answer.Length < 2)
            {
                fireMsgError("GetVersion: answer too short");
                return false;
            }
            _Version.Value = (Answer[0] << 8) | Answer[1];
            return true;
        }

        public bool DownloadStart()
        {
            m_Sum = 0;
            return Send(new byte[] { CMD_START, (byte)m_ChecksumType });
        }

        public bool DownloadData(ETTGwData _Data)
        {
            return SendData(CMD_DATA, _Data.Addr, _Data.Data);
        }

        public bool DownloadEnd(ETTGwChecksum _Checksum)
        {
            return SendEnd(CMD_END, _Checksum);
        }

        public bool Restart()
        {
            return Send(new byte[] { CMD_RESTART });
        }

        public bool FirmwareStart()
        {
            m_Sum = 0;
            return Send(new byte[] { CMD_FW_START, (byte)m_ChecksumType });
        }

        public bool FirmwareData(int _Addr, byte[] _Page)
        {
            return SendData(CMD_FW_DATA, _Addr, new List<byte>(_Page));
        }

        public bool FirmwareEnd(ETTGwChecksum _Checksum)
        {
            return SendEnd(CMD_FW_END, _Checksum);
        }
        #endregion

        #region Helpers
        private bool SendData(byte _Cmd, int _Addr, List<byte> _Data)
        {
            List<byte> Frame = new List<byte>();
            Frame.Add(_Cmd);
            Frame.Add((byte)(_Addr >> 24));
            Frame.Add((byte)(_Addr >> 16));
            Frame.Add((byte)(_Addr >> 8));
            Frame.Add((byte)_Addr);
            Frame.AddRange(_Data);
            if (!Send(Frame.ToArray())) return false;
            foreach (byte b in (m_ChecksumType == ETTGwChecksumType.ChecksumAll) ? Frame : _Data)
                m_Sum += b;
            return true;
        }

        private bool SendEnd(byte _Cmd, ETTGwChecksum _Checksum)
        {
            _Checksum.Value = m_Sum & 0xFFFF;
            return Send(new byte[] { _Cmd, (byte)(_Checksum.Value >> 8), (byte)_Checksum.Value });
        }

        private bool Send(byte[] _Frame)
        {
            byte[] Answer;
            return Send(_Frame, out Answer);
        }

        /// <summary>
        /// One Transmit per frame; the communicator answers synchronously through Received or
        /// Error. Only a reply starting with ACK counts as success.
        /// </summary>
        private bool Send(byte[] _Frame, out byte[] _Answer)
        {
            _Answer = new byte[0];
            StringBuilder Payload = new StringBuilder();
            foreach (byte b in _Frame) Payload.AppendFormat("{0:X2}", b);

            m_Reply = null;
            m_Error = null;
            fireMsgDebug("Gateway <- " + Payload);
            if (!m_Communicator.Transmit(Payload.ToString()) || m_Error != null)
            {
                if (m_Error != null) fireMsgException(m_Error);
                return false;
            }
            if (m_Reply == null || !m_Reply.StartsWith(REPLY_ACK))
            {
                fireMsgError(string.Format("Gateway: command 0x{0:X2} answered '{1}'", _Frame[0], m_Reply));
                return false;
            }
            fireMsgDebug("Gateway -> " + m_Reply);
            string Hex = m_Reply.Substring(REPLY_ACK.Length).Trim();
            _Answer = new byte[Hex.Length / 2];
            for (int i = 0; i < _Answer.Length; i++)
                _Answer[i] = Convert.ToByte(Hex.Substring(2 * i, 2), 16);
            return true;
        }

        private void Event_Received(object sender, EventString e)
        {
            m_Reply = e.Text;
        }

        private void Event_Error(object sender, EventException e)
        {
            if (m_Error == null) m_Error = e.Value;
        }
        #endregion
    }
}
