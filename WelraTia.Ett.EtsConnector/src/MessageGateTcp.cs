/*
 * Frames a text payload for TCP as a 4-byte length prefix, a 16-byte ID, a 1-byte ack flag, a
 * 43-byte zero-padded status name and then the text bytes. PrepareOutgoingMsg builds a message
 * with a fresh ID, and GetMsgAsBytes serializes it. BuildIncomingMessage checks the prefix and
 * hands the rest to the private constructor. The text is kept as bytes and converted through
 * StringUtil in both directions.
 */
using System;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.EtsConnector
{
    public class MessageGateTcp
    {
        private const int lengthField = 4;
        private const int idLength = 16;
        private const int ackLenth = 1;
        private const int comLenth = 43;
        private const int headerLengthSum = 64;
        /// <summary>
        /// headerSum is the header without its length prefix, 16 + 1 + 43 = 60; headerLengthSum
        /// adds the 4-byte prefix to give 64.
        /// </summary>
        private const int headerSum = 60;

        private byte[] textArray;
        private bool ack;
        private ComState comStatus;

        public int MessageLength
        {
            // This is the value written into the length prefix, and it counts everything after the
            // prefix; for example, 10 text bytes give 70.
            get { return textArray.Length + headerSum; }
            private set { }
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

        private byte[] uniqueID = new byte[idLength];

        public MessageGateTcp()
        {
            textArray = new byte[0];
        }

        /// <summary>
        /// Expects a frame without its length prefix, with the ID at 0, ack at 16, status at 17 and
        /// text from 60. Any failure, such as a frame under 60 bytes or a status name that is not a
        /// ComState member, is rethrown as GeneralEtsConnectorException.
        /// </summary>
        private MessageGateTcp(byte[] message)
        {
            try
            {
                byte[] comBytes = new byte[comLenth];
                textArray = new byte[message.Length - headerSum];
                Array.Copy(message, 0, UniqueID, 0, idLength);
                Array.Copy(message, 17, comBytes, 0, comLenth);
                Array.Copy(message, headerSum, textArray, 0, message.Length - headerSum);
                Ack = Convert.ToBoolean(message[idLength]);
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
        /// With the prefix, the method returns null if the frame is under 4 bytes or if the prefix
        /// disagrees with the remaining length; for example, a 74-byte frame needs a prefix of 70.
        /// Otherwise the body after the prefix is parsed.
        /// </summary>
        public static MessageGateTcp BuildIncomingMessage(byte[] message, bool inclLengthField)
        {
            MessageGateTcp msg = null;
            if (inclLengthField)
            {
                if (message.Length >= lengthField)
                {
                    byte[] lengthBytes = new byte[lengthField];
                    Array.Copy(message, 0, lengthBytes, 0, lengthField);
                    if (message.Length - lengthField != BitConverter.ToInt32(lengthBytes, 0))
                    {
                        return null;
                    }
                    byte[] body = new byte[message.Length - lengthField];
                    Array.Copy(message, lengthField, body, 0, message.Length - lengthField);
                    msg = new MessageGateTcp(body);
                }
            }
            else
            {
                msg = new MessageGateTcp(message);
            }
            return msg;
        }

        public static MessageGateTcp PrepareOutgoingMsg(byte[] text)
        {
            MessageGateTcp msg = new MessageGateTcp();
            msg.Ack = true;
            msg.ComStatus = ComState.None;
            msg.UniqueID = Guid.NewGuid().ToByteArray();
            msg.Text = StringUtil.ByteArrayToString(text);
            return msg;
        }

        /// <summary>
        /// Text is re-encoded first, so that MessageLength and the buffer size use the current
        /// bytes. BitConverter writes the prefix in machine byte order and the bool as one byte.
        /// Each part follows right after the previous one, so the layout holds only while UniqueID
        /// is 16 bytes long.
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
