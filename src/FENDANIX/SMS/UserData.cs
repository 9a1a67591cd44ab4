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
        internal static UserData bt(byte[] data, bool hasHeader)
        {
            UserData userData = new UserData();
            mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n buffer = new mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n(data);
            int offset = 0;
            if (hasHeader)
            {
                int end = buffer.StUNI2dtu(ref offset) + 1;
                while (offset < end)
                {
                    InformationElementIdentifiers identifier = (InformationElementIdentifiers)buffer.StUNI2dtu(ref offset);
                    byte length = buffer.StUNI2dtu(ref offset);
                    userData.headers.Add(new UserDataHeader(identifier, buffer.cb(ref offset, length)));
                }
            }
            userData.shortMessage = buffer.cb(ref offset, data.Length - offset);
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
