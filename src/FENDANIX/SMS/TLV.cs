namespace FENDANIX.SMS
{
    ///<summary>An optional parameter: a tag, the length of its value and the value.</summary>
    public class TLV
    {
        private OptionalTags tag;
        private byte[] value;
        ///<summary>Creates a new optional parameter.</summary>
        ///<param name="tag">The parameter's tag.</param>
        ///<param name="value">The parameter's value octets.</param>
        public TLV(OptionalTags tag, byte[] value)
        {
            this.tag = tag;
            this.value = value;
        }
        internal TLV(mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n buffer, ref int offset)
        {
            this.tag = (OptionalTags)mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n.ca(buffer.cb(ref offset, 2), 0);
            int length = mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n.ca(buffer.cb(ref offset, 2), 0);
            this.value = buffer.cb(ref offset, length);
        }
        ///<summary>The parameter's tag.</summary>
        public OptionalTags Tag
        {
            get
            {
                return this.tag;
            }
        }
        ///<summary>The parameter's value octets.</summary>
        public byte[] Value
        {
            get
            {
                return this.value;
            }
        }
        internal mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n br()
        {
            ushort tag = (ushort)this.tag;
            ushort length = (ushort)this.value.Length;
            return new mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n(new byte[] { (byte)(tag >> 8), (byte)tag, (byte)(length >> 8), (byte)length }) + new mpw7GgwscqfbQg3AMx.sp981GQRSTXirVJu0n(this.value);
        }
    }
}
