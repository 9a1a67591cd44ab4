namespace FENDANIX.SMS
{
    ///<summary>Transfers data between the SMSC and the ESME.</summary>
    public class DataSm : Header
    {
        private string sourceAddr;
        ///<summary>Constructs a new instance of the DataSm class.</summary>
        public DataSm()
        {
            this.commandId = CommandSet.DataSm;
            sequenceNumber = SequenceGenerator.Next();
        }
        ///<summary>Address of the SME which originated this message.</summary>
        public string SourceAddr
        {
            get
            {
                return this.sourceAddr;
            }
            set
            {
                this.sourceAddr = value;
            }
        }
    }
}
