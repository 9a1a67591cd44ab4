namespace FENDANIX.SMS
{
    ///<summary>The 16-octet SMPP header that every packet derives from.</summary>
    public class Header
    {
        internal uint eSqhS8Ggc;
        internal CommandSet nXgLZIso8;
        internal CommandStatus ATAkui8T0;
        internal uint aq;

        ///<summary>command_length: the octets of the whole packet.</summary>
        public uint Length
        {
            get
            {
                return this.eSqhS8Ggc;
            }
        }
        ///<summary>command_id: the type of the packet.</summary>
        public CommandSet Command
        {
            get
            {
                return this.nXgLZIso8;
            }
        }
        ///<summary>command_status: the outcome of a request, in a response.</summary>
        public CommandStatus Status
        {
            get
            {
                return this.ATAkui8T0;
            }
        }
        ///<summary>sequence_number: pairs a response with its request.</summary>
        public uint Sequence
        {
            get
            {
                return this.aq;
            }
        }
    }
}
