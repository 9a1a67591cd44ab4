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
        internal TLV(ByteBuffer buffer, ref int offset)
        {
            this.tag = (OptionalTags)ByteBuffer.ToUInt16(buffer.ReadBytes(ref offset, 2), 0);
            int length = ByteBuffer.ToUInt16(buffer.ReadBytes(ref offset, 2), 0);
            this.value = buffer.ReadBytes(ref offset, length);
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
        internal ByteBuffer Encode()
        {
            ushort tag = (ushort)this.tag;
            ushort length = (ushort)this.value.Length;
            return new ByteBuffer(new byte[] { (byte)(tag >> 8), (byte)tag, (byte)(length >> 8), (byte)length }) + new ByteBuffer(this.value);
        }
    }
}
