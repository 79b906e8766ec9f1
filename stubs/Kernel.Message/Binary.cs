// Stand-in for the maker's Kernel.Message library: a frame holding a byte block.
namespace Kernel.Message
{
    public class Binary : FrameBase
    {
        public Binary() { }

        public byte[] Memory { get; set; }

        public override FrameBase Copy()
        {
            Binary copy = new Binary();
            CopyPropertiesTo(copy);
            copy.Memory = Memory == null ? null : (byte[])Memory.Clone();
            return copy;
        }
    }
}
