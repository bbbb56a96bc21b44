/*
 * Option of a pipe, holding its section, pressure, material and description; Duplicate copies all
 * four, and they are saved to and loaded from a Grasshopper archive.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPipeOption : TB_Option
    {
        /// <summary>
        /// Values are stored as given, with no check on sign, range or null.
        /// </summary>
        private double mSection;
        private double mPressure;
        private string mMaterial;
        private string mDescription;

        public GarlaViaPipeOption()
        {
        }

        public GarlaViaPipeOption(double section, double pressure, string material, string description)
        {
            mSection = section;
            mPressure = pressure;
            mMaterial = material;
            mDescription = description;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        /// <summary>
        /// Strings are immutable, and Read on either copy replaces only its own references, so the
        /// two copies stay independent.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GarlaViaPipeOption(section(), pressure(), material(), description());
        }

        public override string TypeName { get { return "GarlaViaPipeOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// Each field goes under a key named after it, and Read must use the same keys; the order
        /// of the calls is free because the archive is keyed by name.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetDouble("section", mSection);
            writer.SetDouble("pressure", mPressure);
            writer.SetString("material", mMaterial);
            writer.SetString("description", mDescription);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mSection = reader.GetDouble("section");
            mPressure = reader.GetDouble("pressure");
            mMaterial = reader.GetString("material");
            mDescription = reader.GetString("description");
            return true;
        }

        public double section() { return mSection; }
        public double pressure() { return mPressure; }
        public string material() { return mMaterial; }
        public string description() { return mDescription; }
    }
}
