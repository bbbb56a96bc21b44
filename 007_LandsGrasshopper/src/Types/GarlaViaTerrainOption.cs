/*
 * Holds the settings that GarlaViaTerrain applies to an engine terrain and reads back from it,
 * copies them, and saves them to a Grasshopper archive under one key per value.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaTerrainOption : TB_Option
    {
        private double mCellXSize;
        private double mCellYSize;
        private double mGridRotation;
        /// <summary>
        /// Serves as both the smoothing switch and its pass count: a value above 0 turns smoothing
        /// on with that many passes.
        /// </summary>
        private int mSmoothnessLevel;
        /// <summary>
        /// A value above 0 turns simplify on; GarlaViaTerrain passes it to the engine as an int,
        /// dropping the fraction.
        /// </summary>
        private double mSimplifyTolerance;
        private bool mHasBase;
        /// <summary>
        /// Applied only when mHasBase is true; an option read from a terrain with the base off
        /// holds 0 here.
        /// </summary>
        private double mBaseHeight;
        private double mContourDistance;

        public GarlaViaTerrainOption()
        {
        }

        public GarlaViaTerrainOption(double cellXSize, double cellYSize, double gridRotation, int smoothnessLevel, double simplifyTolerance, bool hasBase, double baseHeight, double contourDistance)
        {
            mCellXSize = cellXSize;
            mCellYSize = cellYSize;
            mGridRotation = gridRotation;
            mSmoothnessLevel = smoothnessLevel;
            mSimplifyTolerance = simplifyTolerance;
            mHasBase = hasBase;
            mBaseHeight = baseHeight;
            mContourDistance = contourDistance;
        }

        /// <summary>
        /// This option names no style class.
        /// </summary>
        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            // All values are plain numbers and flags, so the copy shares nothing with the
            // original.
            return new GarlaViaTerrainOption(cellXSize(), cellYSize(), gridRotation(), smoothnessLevel(), simplifyTolerance(), hasBase(), baseHeight(), contourDistance());
        }

        public override string TypeName { get { return "GarlaViaTerrainOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// Each key here must match the one Read asks for.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetDouble("cellXSize", mCellXSize);
            writer.SetDouble("cellYSize", mCellYSize);
            writer.SetDouble("gridRotation", mGridRotation);
            writer.SetInt32("smoothnessLevel", mSmoothnessLevel);
            writer.SetDouble("simplifyTolerance", mSimplifyTolerance);
            writer.SetBoolean("hasBase", mHasBase);
            writer.SetDouble("baseHeight", mBaseHeight);
            writer.SetDouble("contourDistance", mContourDistance);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mCellXSize = reader.GetDouble("cellXSize");
            mCellYSize = reader.GetDouble("cellYSize");
            mGridRotation = reader.GetDouble("gridRotation");
            mSmoothnessLevel = reader.GetInt32("smoothnessLevel");
            mSimplifyTolerance = reader.GetDouble("simplifyTolerance");
            mHasBase = reader.GetBoolean("hasBase");
            mBaseHeight = reader.GetDouble("baseHeight");
            mContourDistance = reader.GetDouble("contourDistance");
            return true;
        }

        public double cellXSize() { return mCellXSize; }
        public double cellYSize() { return mCellYSize; }
        public double gridRotation() { return mGridRotation; }
        public int smoothnessLevel() { return mSmoothnessLevel; }
        public double simplifyTolerance() { return mSimplifyTolerance; }
        public bool hasBase() { return mHasBase; }
        public double baseHeight() { return mBaseHeight; }
        public double contourDistance() { return mContourDistance; }
    }
}
