/*
 * Three Grasshopper components that unpack plant species data into plain outputs. Two of them take
 * a characteristic option or a soil option at input 0 and publish each of its flags as a boolean
 * output, twelve for characteristics and thirteen for soil; the third reads a GarlaViaSpecie and
 * outputs its ReferenceName text. Each SolveInstance reads its single input first and returns
 * without setting any output when that read fails. Output indices come from registration order, so
 * each AddBooleanParameter call and the index given to its SetDataBoolean call must stay in step.
 */
using Lands.Grasshopper.Parameters;
using System;
using System.Reflection;

using Grasshopper.Kernel;
using Rhino.Geometry;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Splits a characteristic option into its twelve flags, one boolean output each.
    /// </summary>
    public class GarlaViaSpecieCharacteristicOptionComponents : GarlaViaComponent
    {
        /// <summary>
        /// The last string, GarlaViaSpecie, is shared by all three components in this file.
        /// </summary>
        public GarlaViaSpecieCharacteristicOptionComponents() : base("GarlaViaSpecieCharacteristicOptionComponents", "GarlaViaSpecieCharacteristicOptionComponents", "GarlaViaSpecieCharacteristicOptionComponents", "Lands.Grasshopper", "GarlaViaSpecie")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaSpecieCharacteristicOptionParam(), "GarlaViaSpecieCharacteristicOption", "GarlaViaSpecieCharacteristicOption", "GarlaViaSpecieCharacteristicOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The twelfth flag added here, requiresPruning, gets index 11, the same index its
            // SetDataBoolean call uses below.
            pManager.AddBooleanParameter("fragrant", "fragrant", "fragrant", GH_ParamAccess.item);
            pManager.AddBooleanParameter("attractsBirds", "attractsBirds", "attractsBirds", GH_ParamAccess.item);
            pManager.AddBooleanParameter("narrowStreets", "narrowStreets", "narrowStreets", GH_ParamAccess.item);
            pManager.AddBooleanParameter("poorSoil", "poorSoil", "poorSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("attractiveFruit", "attractiveFruit", "attractiveFruit", GH_ParamAccess.item);
            pManager.AddBooleanParameter("attractiveBark", "attractiveBark", "attractiveBark", GH_ParamAccess.item);
            pManager.AddBooleanParameter("screen", "screen", "screen", GH_ParamAccess.item);
            pManager.AddBooleanParameter("autumnColorChange", "autumnColorChange", "autumnColorChange", GH_ParamAccess.item);
            pManager.AddBooleanParameter("edibleFruit", "edibleFruit", "edibleFruit", GH_ParamAccess.item);
            pManager.AddBooleanParameter("resistantToVandalism", "resistantToVandalism", "resistantToVandalism", GH_ParamAccess.item);
            pManager.AddBooleanParameter("interiors", "interiors", "interiors", GH_ParamAccess.item);
            pManager.AddBooleanParameter("requiresPruning", "requiresPruning", "requiresPruning", GH_ParamAccess.item);
        }

        /// <summary>
        /// Grasshopper finds this component in saved definitions by this Guid, so changing it
        /// breaks files that already contain it; each component and parameter here uses a different
        /// one.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("1626768D-501E-4886-A1D0-2FC27ACB0326"); } }

        /// <summary>
        /// Outputs 0 to 11 follow the constructor's parameter order in
        /// GarlaViaSpecieCharacteristicOption; the output parameters must stay in that same order.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaSpecieCharacteristicOption lSpecieCharacteristicOption = null;
            // If the option can't be read, all twelve boolean outputs stay empty for that solve.
            if (!GetDataOption(DA, 0, ref lSpecieCharacteristicOption)) return;

            // Each flag is copied straight from its accessor with no conversion; for an option
            // made with the default constructor all twelve outputs are false.
            SetDataBoolean(DA, 0, lSpecieCharacteristicOption.fragrant());
            SetDataBoolean(DA, 1, lSpecieCharacteristicOption.attractsBirds());
            SetDataBoolean(DA, 2, lSpecieCharacteristicOption.narrowStreets());
            SetDataBoolean(DA, 3, lSpecieCharacteristicOption.poorSoil());
            SetDataBoolean(DA, 4, lSpecieCharacteristicOption.attractiveFruit());
            SetDataBoolean(DA, 5, lSpecieCharacteristicOption.attractiveBark());
            SetDataBoolean(DA, 6, lSpecieCharacteristicOption.screen());
            SetDataBoolean(DA, 7, lSpecieCharacteristicOption.autumnColorChange());
            SetDataBoolean(DA, 8, lSpecieCharacteristicOption.edibleFruit());
            SetDataBoolean(DA, 9, lSpecieCharacteristicOption.resistantToVandalism());
            SetDataBoolean(DA, 10, lSpecieCharacteristicOption.interiors());
            SetDataBoolean(DA, 11, lSpecieCharacteristicOption.requiresPruning());
        }

        /// <summary>
        /// Looks up the icon by the declaring class name, here
        /// GarlaViaSpecieCharacteristicOptionComponents, so renaming the class changes the bitmap
        /// resource that is requested.
        /// </summary>
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// Takes a GarlaViaSpecie at input 0 and outputs only its ReferenceName.
    /// </summary>
    public class GarlaViaSpeciesComponents : GarlaViaComponent
    {
        public GarlaViaSpeciesComponents() : base("GarlaViaSpeciesComponents", "GarlaViaSpeciesComponents", "GarlaViaSpeciesComponents", "Lands.Grasshopper", "GarlaViaSpecie")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaSpecieParam(), "GarlaViaSpecie", "GarlaViaSpecie", "GarlaViaSpecie", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("ReferenceName", "ReferenceName", "ReferenceName", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaSpecie lSpecie = null;
            // The species is read with its own getter rather than the option getter used by the
            // two sibling components; a failed read leaves output 0 empty.
            if (!GetDataSpecie(DA, 0, ref lSpecie)) return;
            // ReferenceName is read as a property, not called like the option accessors, and
            // written as text to output 0.
            SetDataString(DA, 0, lSpecie.ReferenceName);
        }

        public override System.Guid ComponentGuid { get { return new Guid("FD75BDEB-D5EC-4107-9370-91BA6D1A9301"); } }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }

    }

    /// <summary>
    /// Same shape as the characteristic component, with thirteen soil flags instead of twelve.
    /// </summary>
    public class GarlaViaSpecieSoilOptionComponents : GarlaViaComponent
    {
        public GarlaViaSpecieSoilOptionComponents() : base("GarlaViaSpecieSoilOptionComponents", "GarlaViaSpecieSoilOptionComponents", "GarlaViaSpecieSoilOptionComponents", "Lands.Grasshopper", "GarlaViaSpecie")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaSpecieSoilOptionParam(), "GarlaViaSpecieSoilOption", "GarlaViaSpecieSoilOption", "GarlaViaSpecieSoilOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // This registration order fixes output indices 0 to 12, with acidSoil first at 0 and
            // siliceousSoil last at 12.
            pManager.AddBooleanParameter("acidSoil", "acidSoil", "acidSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("claySoil", "claySoil", "claySoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("sandySoil", "sandySoil", "sandySoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("drySoil", "drySoil", "drySoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("basicSoil", "basicSoil", "basicSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("fertileSoil", "fertileSoil", "fertileSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("freshSoil", "freshSoil", "freshSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("humicSoil", "humicSoil", "humicSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("moistSoil", "moistSoil", "moistSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("neutralSoil", "neutralSoil", "neutralSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("permeableSoil", "permeableSoil", "permeableSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("deepSoil", "deepSoil", "deepSoil", GH_ParamAccess.item);
            pManager.AddBooleanParameter("siliceousSoil", "siliceousSoil", "siliceousSoil", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid { get { return new Guid("1FF981B6-7999-4437-902A-0629A8F249D5"); } }

        /// <summary>
        /// Outputs 0 to 12 follow the constructor's parameter order in GarlaViaSpecieSoilOption; adding
        /// a soil flag means adding an output at the matching index.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaSpecieSoilOption lSpecieSoilOption = null;
            // Returns with every soil output empty when input 0 can't be read.
            if (!GetDataOption(DA, 0, ref lSpecieSoilOption)) return;

            // Each SetDataBoolean index repeats the registration position above; for example,
            // moistSoil was the ninth output registered, so it is written to index 8.
            SetDataBoolean(DA, 0, lSpecieSoilOption.acidSoil());
            SetDataBoolean(DA, 1, lSpecieSoilOption.claySoil());
            SetDataBoolean(DA, 2, lSpecieSoilOption.sandySoil());
            SetDataBoolean(DA, 3, lSpecieSoilOption.drySoil());
            SetDataBoolean(DA, 4, lSpecieSoilOption.basicSoil());
            SetDataBoolean(DA, 5, lSpecieSoilOption.fertileSoil());
            SetDataBoolean(DA, 6, lSpecieSoilOption.freshSoil());
            SetDataBoolean(DA, 7, lSpecieSoilOption.humicSoil());
            SetDataBoolean(DA, 8, lSpecieSoilOption.moistSoil());
            SetDataBoolean(DA, 9, lSpecieSoilOption.neutralSoil());
            SetDataBoolean(DA, 10, lSpecieSoilOption.permeableSoil());
            SetDataBoolean(DA, 11, lSpecieSoilOption.deepSoil());
            SetDataBoolean(DA, 12, lSpecieSoilOption.siliceousSoil());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
