/*
 * Drives read, write and restart exchanges with one device over an XPortConfiguration and keeps
 * one record object per record number 00-07 as the local copy. Each Start method builds a request
 * of four header bytes ending in a command byte, optionally followed by a record's bytes, and
 * hands it to Transmit, which returns at once. The reply arrives in m_Configuration_Result on the
 * transmit worker thread, which stores read replies into the matching record and raises
 * RecordReceived, RecordTransmitted, Restart or TransferError from that thread. Callers must wait
 * for one of these events before starting the next read.
 */
using System;
using System.Net;

namespace ZALNOVIO.ETT.XPort
{
    /// <summary>
    /// summary for XPortRecordReadWrite
    /// </summary>
    internal class XPortRecordReadWrite
    {
        /// <summary>
        /// Zero marks that no read is outstanding.
        /// </summary>
        private static readonly Byte COMMAND_EMPTY = 0x00;
 
        private IPAddress m_IPAddress = null;

        private XPortConfiguration m_Configuration = null;

        /// <summary>
        /// Set only by StartReadRecordBase and cleared at the start of every result, so checkBusy
        /// refuses a request only while a read is outstanding; writes and restart do not set it.
        /// </summary>
        private byte m_Command = COMMAND_EMPTY;

        /// <summary>
        /// Public record objects shared with callers; read replies overwrite their contents through
        /// Received, and write requests send their current bytes, so callers edit these before
        /// calling a StartWrite method.
        /// </summary>
        public XPortRecord00 Record00 = null;
        public XPortRecord01 Record01 = null;
        public XPortRecord02 Record02 = null;
        public XPortRecord03 Record03 = null;
        public XPortRecord04 Record04 = null;
        public XPortRecord05 Record05 = null;
        public XPortRecord06 Record06 = null;
        public XPortRecord07 Record07 = null;

        /// <summary>
        /// The device address is fixed per instance and every request goes to it; with the
        /// broadcast address the first replying device's answer is taken.
        /// </summary>
        public XPortRecordReadWrite(IPAddress _IPAddress)
		{
			m_IPAddress = _IPAddress;

            this.Record00 = new XPortRecord00();
            this.Record01 = new XPortRecord01();
            this.Record02 = new XPortRecord02();
            this.Record03 = new XPortRecord03();
            this.Record04 = new XPortRecord04();
            this.Record05 = new XPortRecord05();
            this.Record06 = new XPortRecord06();
            this.Record07 = new XPortRecord07();
            this.m_Configuration = new XPortConfiguration();
            // The handler is attached once for the lifetime of this object, and every Transmit on
            // the same XPortConfiguration reports through it.
            this.m_Configuration.Result += new EventHandler<XPortResult>(m_Configuration_Result);
		}

        /// <summary>
        /// Throws instead of queueing, so a second request is refused rather than delayed.
        /// </summary>
        private void checkBusy()
        {
            if (m_Command != XPortRecordReadWrite.COMMAND_EMPTY)
            {
                throw new Exception("XPort03 communication is in use");
            }
        }


        /// <summary>
        /// Raised for any failed exchange, whether timeout, socket error or other exception in the
        /// transmit thread, with empty event data.
        /// </summary>
        public event EventHandler<XPortTransferError> TransferError;
        private void ggfXPortTransferError()
        {
            if (this.TransferError != null)
            {
                XPortTransferError ev = new XPortTransferError();
                this.TransferError(this, ev);
            }
        }

        public event EventHandler<XPortRecordReceived> RecordReceived;
        private void ggfXPortRecordReceived(XPortRecord _Record)
        {
            if (this.RecordReceived != null)
            {
                XPortRecordReceived ev = new XPortRecordReceived(_Record);
                this.RecordReceived(this, ev);
            }
        }

        public event EventHandler<XPortRecordTransmitted> RecordTransmitted;
        private void ggfXPortRecordTransmitted(XPortRecord _Record)
        {
            if (this.RecordTransmitted != null)
            {
                XPortRecordTransmitted ev = new XPortRecordTransmitted(_Record);
                this.RecordTransmitted(this, ev);
            }
        }

        public event EventHandler<EventArgs> Restart;
        private void ggfXPortRestart()
        {
            if (this.Restart != null)
            {
                this.Restart(this, new EventArgs());
            }
        }

        private void m_Configuration_Result(object sender, XPortResult _XPortResult)
        {
            // Cleared before dispatching so that a handler of the raised events can start the next
            // request without checkBusy throwing.
            m_Command = XPortRecordReadWrite.COMMAND_EMPTY;
            if (_XPortResult.IsOk)
            {
                // Byte 3 of the reply is the response code; codes not listed here raise no event,
                // although the busy flag has already been cleared.
                switch (_XPortResult.Data[3])
                {
                    case 0xFB:  // reset
                        // Restart and writing record 00 send the same command byte and differ only
                        // in byte 1, 00 versus 01; the reply's byte 1 decides which event is
                        // raised.
                        if (_XPortResult.Data[1] == 0x00)
                        {
                            this.ggfXPortRestart();
                        }
                        if (_XPortResult.Data[1] == 0x01)
                        {
                            this.ggfXPortRecordTransmitted(XPortRecord.Record00);
                        }
                        break;

                    case 0xB1:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record01);
                            break;
                        }
                    case 0xB2:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record02);
                            break;
                        }
                    case 0xB3:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record03);
                            break;
                        }
                    case 0xB4:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record04);
                            break;
                        }
                    case 0xB5:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record05);
                            break;
                        }
                    case 0xB6:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record06);
                            break;
                        }
                    case 0xB7:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record07);
                            break;
                        }
                    case 0xB8:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record08);
                            break;
                        }
                    case 0xB9:
                        {   // Write Record
                            this.ggfXPortRecordTransmitted(XPortRecord.Record09);
                            break;
                        }


                    case 0xD0:
                        {   // Read Record
                            // The whole reply, header bytes included, is passed to Received.
                            this.Record00.Received(_XPortResult.Data);
                            this.ggfXPortRecordReceived(XPortRecord.Record00);
                            break;
                        }
                    case 0xD1:
                        {   // Read Record
                            this.Record01.Received(_XPortResult.Data);

                           this.ggfXPortRecordReceived(XPortRecord.Record01);
                            break;
                        }
                    case 0xD2:
                        {   // Read Record
                            this.Record02.Received(_XPortResult.Data);
                            this.ggfXPortRecordReceived(XPortRecord.Record02);
                            break;
                        }
                    case 0xD3:
                        {   // Read Record
                            this.Record03.Received(_XPortResult.Data);
                            this.ggfXPortRecordReceived(XPortRecord.Record03);
                            break;
                        }
                    case 0xD4:
                        {   // Read Record
                            this.Record04.Received(_XPortResult.Data);
                            this.ggfXPortRecordReceived(XPortRecord.Record04);
                            break;
                        }
                    case 0xD5:
                        {   // Read Record
                            this.Record05.Received(_XPortResult.Data);
                            this.ggfXPortRecordReceived(XPortRecord.Record05);
                            break;
                        }
                    case 0xD6:
                        {   // Read Record
                            this.Record06.Received(_XPortResult.Data);
                            this.ggfXPortRecordReceived(XPortRecord.Record06);
                            break;
                        }
                    case 0xD7:
                        {   // Read Record
                            this.Record07.Received(_XPortResult.Data);
                            this.ggfXPortRecordReceived(XPortRecord.Record07);
                            break;
                        }
                }
            }
            else
            {
                // The failing XPortResult's message is not forwarded; subscribers only learn that
                // the last exchange failed.
                this.ggfXPortTransferError();
            }
        }

        /// <summary>
        /// Sends header 00 00 00 FD followed by all of Record00's bytes, so Record00 must hold the
        /// intended contents first; unlike a read it does not mark the channel busy.
        /// </summary>
        public void StartRestart()
        {
            this.checkBusy();

            Byte CMD = 0xFD;
            XPortRecordBase RecordBase = this.Record00;

            Byte[] Data = new Byte[4 + RecordBase.cbData];
            int n = 0;
            Data[n++] = 0x00;
            Data[n++] = 0x00;
            Data[n++] = 0x00;
            Data[n++] = CMD;

            for (int i = 0; i < RecordBase.cbData; i++)
            {
                Data[n++] = RecordBase.Data[i];
            }
            m_Configuration.Transmit(m_IPAddress, Data);
        }

        /// <summary>
        /// Read requests are only the four header bytes 00 01 00 and the command; the result
        /// handler expects reply codes D0-D7 for reads of records 00-07.
        /// </summary>
        private void StartReadRecordBase(Byte _Command)
        {
            this.checkBusy();

            // Storing the command before Transmit makes any further read throw in checkBusy until
            // the result clears it.
            this.m_Command = _Command;

            Byte[] Data = new Byte[4];

            Data[0x00] = 0x00;
            Data[0x01] = 0x01;
            Data[0x02] = 0x00;
            Data[0x03] = this.m_Command;

            m_Configuration.Transmit(m_IPAddress, Data);
        }

        /// <summary>
        /// Each StartRead method differs only in its command byte, E0 plus the record number.
        /// </summary>
        public void StartReadRecord00()
        {
            Byte Cmd = 0xE0;
            StartReadRecordBase(Cmd);
        }
        
        public void StartReadRecord01()
        {
            Byte Cmd = 0xE1;
            StartReadRecordBase(Cmd);
        }

        public void StartReadRecord02()
        {
            Byte Cmd = 0xE2;
            StartReadRecordBase(Cmd);
        }

        public void StartReadRecord03()
        {
            Byte Cmd = 0xE3;
            StartReadRecordBase(Cmd);
        }

        public void StartReadRecord04()
        {
            Byte Cmd = 0xE4;
            StartReadRecordBase(Cmd);
        }
        
        public void StartReadRecord05()
        {
            Byte Cmd = 0xE5;
            StartReadRecordBase(Cmd);
        }

        public void StartReadRecord06()
        {
            Byte Cmd = 0xE6;
            StartReadRecordBase(Cmd);
        }

        public void StartReadRecord07()
        {
            Byte Cmd = 0xE7;
            StartReadRecordBase(Cmd);
        }

        public void StartReadRecord08()
        {
            Byte Cmd = 0xE8;
            StartReadRecordBase(Cmd);
        }

        public void StartReadRecord09()
        {
            Byte Cmd = 0xE9;
            StartReadRecordBase(Cmd);
        }

        private void StartWriteRecordBase(Byte Cmd, XPortRecordBase RecordBase)
        {
            this.checkBusy();

            // The record's bytes follow the header unchanged: for Record01, 126 bytes, the
            // datagram is 4 + 126 = 130 bytes with C1 in byte 3, and the handler maps the B1 reply
            // to RecordTransmitted.
            Byte[] Data = new Byte[4 + RecordBase.cbData];
            int n = 0;
            Data[n++] = 0x00;
            Data[n++] = 0x01;
            Data[n++] = 0x00;
            Data[n++] = Cmd;

            for (int i = 0; i < RecordBase.cbData; i++)
            {
                Data[n++] = RecordBase.Data[i];
            }
            m_Configuration.Transmit(m_IPAddress, Data);
        }

        public void StartWriteRecord00()
        {
            // Record 00 is written with FD, the same command byte as StartRestart, and is told
            // apart from a restart only by the 01 in byte 1.
            Byte Cmd = 0xFD;
            XPortRecordBase RecordBase = this.Record00;
            StartWriteRecordBase(Cmd, RecordBase);
        }
        
        /// <summary>
        /// Write commands are C0 plus the record number for records 01-07; record 00 uses FD
        /// instead.
        /// </summary>
        public void StartWriteRecord01()
        {
            Byte Cmd = 0xC1;
            XPortRecordBase RecordBase = this.Record01;
            StartWriteRecordBase(Cmd, RecordBase);
        }

        public void StartWriteRecord02()
        {
            Byte Cmd = 0xC2;
            XPortRecordBase RecordBase = this.Record02;
            StartWriteRecordBase(Cmd, RecordBase);
        }

        public void StartWriteRecord03()
        {
            Byte Cmd = 0xC3;
            XPortRecordBase RecordBase = this.Record03;
            StartWriteRecordBase(Cmd, RecordBase);
        }

        public void StartWriteRecord04()
        {
            Byte Cmd = 0xC4;
            XPortRecordBase RecordBase = this.Record04;
            StartWriteRecordBase(Cmd, RecordBase);
        }

        public void StartWriteRecord05()
        {
            Byte Cmd = 0xC5;
            XPortRecordBase RecordBase = this.Record05;
            StartWriteRecordBase(Cmd, RecordBase);
        }

        public void StartWriteRecord06()
        {
            Byte Cmd = 0xC6;
            XPortRecordBase RecordBase = this.Record06;
            StartWriteRecordBase(Cmd, RecordBase);
        }

        public void StartWriteRecord07()
        {
            Byte Cmd = 0xC7;
            XPortRecordBase RecordBase = this.Record07;
            StartWriteRecordBase(Cmd, RecordBase);
        }
    }
}
