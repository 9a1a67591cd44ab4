namespace FENDANIX.SMS
{
    ///<summary>The 16-octet SMPP header that every packet derives from.</summary>
    public class Header
    {
        internal uint commandLength;
        internal CommandSet commandId;
        internal CommandStatus commandStatus;
        internal uint sequenceNumber;

        ///<summary>command_length: the octets of the whole packet.</summary>
        public uint Length
        {
            get
            {
                return this.commandLength;
            }
        }
        ///<summary>command_id: the type of the packet.</summary>
        public CommandSet Command
        {
            get
            {
                return this.commandId;
            }
        }
        ///<summary>command_status: the outcome of a request, in a response.</summary>
        public CommandStatus Status
        {
            get
            {
                return this.commandStatus;
            }
        }
        ///<summary>sequence_number: pairs a response with its request.</summary>
        public uint Sequence
        {
            get
            {
                return this.sequenceNumber;
            }
        }
    }
}
