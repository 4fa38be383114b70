/*
 * Uses the same frame layout as MessageGateTcp: a 4-byte prefix, a 16-byte ID, a 1-byte ack, a
 * 43-byte zero-padded status name, then the text. Incoming frames, however, are always parsed with
 * the prefix in place. Both constructors are private, so instances come only from
 * PrepareOutgoingMsg or BuildIncomingMessage.
 */
using System;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.EtsConnector
{
    public class MessageGateUdp
    {
        private const int lengthField = 4;
        private const int idLength = 16;
        private const int ackLenth = 1;
        private const int comLenth = 43;
        private const int headerLengthSum = 64;

        private byte[] textArray;
        private bool ack;
        private ComState comStatus;

        public int MessageLength
        {
            // Counts everything after the length prefix; for example, 10 text bytes give 10 + 64 -
            // 4 = 70.
            get { return textArray.Length + headerLengthSum - lengthField; }
            private set { length = value; }
        }

        public byte[] UniqueID
        {
            get { return uniqueID; }
            set { uniqueID = value; }
        }

        public bool Ack
        {
            get { return ack; }
            set { ack = value; }
        }

        public ComState ComStatus
        {
            get { return comStatus; }
            set { comStatus = value; }
        }

        public string Text
        {
            get { return StringUtil.ByteArrayToString(textArray); }
            set { textArray = StringUtil.StringToByteArray(value); }
        }

        public byte[] ArrText
        {
            get { return textArray; }
            // Assigns the array without copying it, so later changes to that array show up in Text
            // and in GetMsgAsBytes.
            set { textArray = value; }
        }

        private byte[] uniqueID = new byte[idLength];
        private int length = 0;

        private MessageGateUdp()
        {
        }

        /// <summary>
        /// Parses a whole frame including its prefix, with the ID at 4, ack at 20, status at 21 and
        /// text from 64. A frame under 64 bytes, or an unknown status name, ends in
        /// GeneralEtsConnectorException.
        /// </summary>
        private MessageGateUdp(byte[] message)
        {
            try
            {
                byte[] lengthBytes = new byte[lengthField];
                byte[] comBytes = new byte[comLenth];
                textArray = new byte[message.Length - headerLengthSum];
                Array.Copy(message, 0, lengthBytes, 0, lengthField);
                Array.Copy(message, lengthField, UniqueID, 0, idLength);
                Array.Copy(message, 21, comBytes, 0, comLenth);
                Array.Copy(message, headerLengthSum, textArray, 0, message.Length - headerLengthSum);
                MessageLength = BitConverter.ToInt32(lengthBytes, 0);
                Ack = Convert.ToBoolean(message[20]);
                string comText = StringUtil.ByteArrayToString(ByteUtil.TrimArray(comBytes));
                ComStatus = (ComState)Enum.Parse(typeof(ComState), comText.TrimEnd());
                Text = StringUtil.ByteArrayToString(textArray);
            }
            catch (Exception ex)
            {
                throw new GeneralEtsConnectorException(ex.Message);
            }
        }

        /// <summary>
        /// A frame of 4 bytes or more must carry a prefix equal to its length minus 4, or null is
        /// returned; for example, a 74-byte frame needs 70. A shorter frame skips this check and
        /// reaches the constructor, which throws.
        /// </summary>
        public static MessageGateUdp BuildIncomingMessage(byte[] message)
        {
            if (message.Length >= lengthField)
            {
                byte[] lengthBytes = new byte[lengthField];
                Array.Copy(message, 0, lengthBytes, 0, lengthField);
                if (message.Length - lengthField != BitConverter.ToInt32(lengthBytes, 0))
                {
                    return null;
                }
            }
            MessageGateUdp msg = new MessageGateUdp(message);
            return msg;
        }

        public static MessageGateUdp PrepareOutgoingMsg(byte[] text)
        {
            MessageGateUdp msg = new MessageGateUdp();
            msg.Ack = true;
            msg.ComStatus = ComState.None;
            msg.UniqueID = Guid.NewGuid().ToByteArray();
            msg.Text = StringUtil.ByteArrayToString(text);
            return msg;
        }

        /// <summary>
        /// Refreshes textArray from Text first, so the prefix taken from MessageLength matches the
        /// bytes copied. Offsets follow the actual array lengths, so a UniqueID that is not 16
        /// bytes long shifts every later field.
        /// </summary>
        public byte[] GetMsgAsBytes()
        {
            textArray = StringUtil.StringToByteArray(Text);
            byte[] result = new byte[headerLengthSum + textArray.Length];
            byte[] lengthBytes = BitConverter.GetBytes(MessageLength);
            byte[] ackBytes = BitConverter.GetBytes(Ack);
            byte[] comBytes = new byte[comLenth];
            StringUtil.StringToByteArray(ComStatus.ToString()).CopyTo(comBytes, 0);
            lengthBytes.CopyTo(result, 0);
            UniqueID.CopyTo(result, lengthBytes.Length);
            ackBytes.CopyTo(result, lengthBytes.Length + UniqueID.Length);
            comBytes.CopyTo(result, lengthBytes.Length + uniqueID.Length + ackBytes.Length);
            textArray.CopyTo(result, lengthBytes.Length + uniqueID.Length + ackBytes.Length + comBytes.Length);
            return result;
        }
    }
}
