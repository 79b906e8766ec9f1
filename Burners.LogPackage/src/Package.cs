/*
 * A concrete package that adds nothing to BasePackage's decoding; it passes each constructor
 * through and implements range extraction and cloning by building new Package instances.
 */
using System;
using Kernel.Message;

namespace Burners.LogPackage
{
    public class Package : BasePackage
    {

        public Package(int version, PackageDefinition definition, byte[] rawData)
            : base(version, definition, rawData)
        {
        }

        public Package(int version, PackageDefinition definition, ushort[] data)
            : base(version, definition, data)
        {
        }

        public Package(Composite model)
            : base(model)
        {
        }

        public Package(IPackage pack)
            : base(pack)
        {

        }

        public override IPackage GetPackage(long from, long to)
        {
            byte[] res = CropRawData(from, to);

            // The cropped package gets its own definition built from this one.
            var pack = new Package(Version, new PackageDefinition(Definition), res);
            return pack;
        }

        public override object Clone()
        {
            return new Package(this);
        }
    }
}
