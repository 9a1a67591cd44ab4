namespace FENDANIX.SMS
{
    ///<summary>A short message split into its User Data Header and the message.</summary>
    public class UserData
    {
        private UserDataHeaderCollection headers;
        private byte[] shortMessage;
        ///<summary>Constructs an empty user data section.</summary>
        public UserData()
        {
            this.headers = new UserDataHeaderCollection();
            this.shortMessage = new byte[0];
        }
        internal static UserData Decode(byte[] data, bool hasHeader)
        {
            UserData userData = new UserData();
            ByteBuffer buffer = new ByteBuffer(data);
            int offset = 0;
            if (hasHeader)
            {
                int end = buffer.ReadByte(ref offset) + 1;
                while (offset < end)
                {
                    InformationElementIdentifiers identifier = (InformationElementIdentifiers)buffer.ReadByte(ref offset);
                    byte length = buffer.ReadByte(ref offset);
                    userData.headers.Add(new UserDataHeader(identifier, buffer.ReadBytes(ref offset, length)));
                }
            }
            userData.shortMessage = buffer.ReadBytes(ref offset, data.Length - offset);
            return userData;
        }
        ///<summary>The information elements of the User Data Header.</summary>
        public UserDataHeaderCollection Headers
        {
            get
            {
                return this.headers;
            }
        }
        ///<summary>The message octets after the User Data Header.</summary>
        public byte[] ShortMessage
        {
            get
            {
                return this.shortMessage;
            }
        }
    }
}
