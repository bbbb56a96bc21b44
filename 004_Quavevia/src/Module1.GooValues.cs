/*
 * Converts loosely typed Grasshopper values into the plain scalars, coordinates, text and native
 * geometry handles that the Tb* native API expects, and wraps results back into Grasshopper goo
 * for component outputs. The TryGet* methods test the incoming IGH_Goo against a fixed order of
 * wrapper types, write through their ref or pointer arguments when a type matches, and return
 * false when none does. ConvertValueToText builds on TryGetNumberValue to turn a value into text
 * according to a property type name. The Set*Data methods do the reverse for IGH_DataAccess output
 * slots. The remaining methods are thin native-memory helpers: pointer reinterpretations,
 * fixed-value queries, release chains, GCHandle slots, a 64-bit population count, and allocation
 * sizing for 48-byte elements.
 */
using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using Tibo;
using System.Runtime.CompilerServices;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using static TbDbExports;
using static TbGhExports;
using static TbRfExports;
using static TbRlExports;
using static TbRxExports;
using static TbStlExports;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino;

internal partial class Module1
{
    /// <summary>
    /// Maps a property index given as text to a property name by exact string equality, so "7"
    /// yields "alignmentOffset" while "07" or " 7" match nothing. Index "12" and anything outside
    /// "0" to "25" have no entry and produce null. A null index throws NullReferenceException at
    /// the first Equals call.
    /// </summary>
    internal static string GetPropertyNameForIndex(string index)
    {
        string result;

        // Checks run in sequence and stop at the first match; indexes 23 to 25 are tested first,
        // then 0 through 22 in ascending order.
        if (index.Equals("23"))
        {
            result = "name";
        }
        else if (index.Equals("24"))
        {
            result = "description";
        }
        else if (index.Equals("25"))
        {
            result = "tag";
        }
        else if (index.Equals("0"))
        {
            result = "volume";
        }
        else if (index.Equals("1"))
        {
            result = "area";
        }
        else if (index.Equals("2"))
        {
            result = "length";
        }
        else if (index.Equals("3"))
        {
            result = "width";
        }
        else if (index.Equals("4"))
        {
            result = "height";
        }
        else if (index.Equals("5"))
        {
            result = "elevation";
        }
        else if (index.Equals("6"))
        {
            result = "alignment";
        }
        else if (index.Equals("7"))
        {
            result = "alignmentOffset";
        }
        else if (index.Equals("8"))
        {
            result = "profileRoll";
        }
        else if (index.Equals("9"))
        {
            result = "rotation";
        }
        else if (index.Equals("10"))
        {
            result = "openingSide";
        }
        else if (index.Equals("11"))
        {
            result = "verticalAlignment";
        }
        else if (index.Equals("13"))
        {
            result = "maxAperture";
        }
        else if (index.Equals("14"))
        {
            result = "aperture";
        }
        else if (index.Equals("15"))
        {
            result = "stepCount";
        }
        else if (index.Equals("16"))
        {
            result = "tread";
        }
        else if (index.Equals("17"))
        {
            result = "riser";
        }
        else if (index.Equals("18"))
        {
            result = "thickness";
        }
        else if (index.Equals("19"))
        {
            result = "type";
        }
        else if (index.Equals("20"))
        {
            result = "edgeType";
        }
        else if (index.Equals("21"))
        {
            result = "slope";
        }
        else if (index.Equals("22"))
        {
            result = "topHeight";
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Reads a truth value from boolean, integer, number or numeric-text goo, where any nonzero
    /// value becomes true. GH_Integer 5 gives true, GH_Number 0.0 gives false, and GH_String "0.5"
    /// parses to 0.5 and gives true. Non-numeric text, other goo types and null return false and
    /// leave bvalue unchanged, because the parsed text goes into a separate local.
    /// </summary>
    internal static bool TryGetBoolValue(IGH_Goo value, ref bool bvalue)
    {
        GH_Boolean gh_Boolean = null;
        GH_Integer gh_Integer = null;
        GH_Number gh_Number = null;
        GH_String gh_String = null;

        // Each as-cast yields null when value is null or of another type, so the chain falls
        // through to the next candidate and the first matching wrapper type wins.
        gh_Boolean = value as GH_Boolean;

        if (gh_Boolean != null)
        {
            bvalue = gh_Boolean.Value;
            return true;
        }
        else if ((gh_Integer = value as GH_Integer) != null)
        {
            bvalue = gh_Integer.Value == 0 ? false : true;
            return true;
        }
        else if ((gh_Number = value as GH_Number) != null)
        {
            bvalue = gh_Number.Value == 0.0 ? false : true;
            return true;
        }
        else if ((gh_String = value as GH_String) != null && double.TryParse(gh_String.Value, out double dVal) == true)
        {
            // The parse follows the current culture's number format, so the decimal separator
            // accepted in text depends on the machine's settings.
            bvalue = dVal == 0.0 ? false : true;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Converts boolean, integer, number or numeric-text goo to a double: true becomes 1.0, false
    /// 0.0, and GH_Integer 3 becomes 3.0. Unlike TryGetBoolValue, the text case parses straight
    /// into dvalue, so a GH_String that fails to parse returns false but still leaves dvalue at
    /// 0.0; other non-matching input leaves dvalue untouched.
    /// </summary>
    internal static bool TryGetNumberValue(IGH_Goo value, ref double dvalue)
    {
        GH_Boolean gh_Boolean = null;
        GH_Integer gh_Integer = null;
        GH_Number gh_Number = null;
        GH_String gh_String = null;

        gh_Boolean = value as GH_Boolean;

        if (gh_Boolean != null)
        {
            dvalue = gh_Boolean.Value == true ? 1.0 : 0.0;
            return true;
        }
        else if ((gh_Integer = value as GH_Integer) != null)
        {
            dvalue = gh_Integer.Value;
            return true;
        }
        else if ((gh_Number = value as GH_Number) != null)
        {
            dvalue = gh_Number.Value;
            return true;
        }
        else if ((gh_String = value as GH_String) != null && double.TryParse(gh_String.Value, out dvalue) == true)
        {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Accepts either a point or a vector and copies its X, Y and Z into the three ref arguments,
    /// so point (1, 2, 3) and vector (1, 2, 3) give identical results and the caller cannot tell
    /// which was supplied. For any other type the arguments keep their prior values.
    /// </summary>
    internal static bool TryGetPointCoordinates(IGH_Goo value, ref double x, ref double y, ref double z)
    {
        GH_Point gh_Point = null;
        GH_Vector gh_Vector = null;

        gh_Point = value as GH_Point;

        if (gh_Point != null)
        {
            x = gh_Point.Value.X;
            y = gh_Point.Value.Y;
            z = gh_Point.Value.Z;

            return true;
        }
        else if ((gh_Vector = value as GH_Vector) != null)
        {
            x = gh_Vector.Value.X;
            y = gh_Vector.Value.Y;
            z = gh_Vector.Value.Z;

            return true;
        }
        return false;
    }

    /// <summary>
    /// Produces a native curve pointer from curve, circle or line goo by passing a RhinoCommon
    /// Curve to ge_cast and storing the result through pCurve3d. Circle and Line are structs rather
    /// than Curve objects, so each is first turned into a new ArcCurve or LineCurve. pCurve3d must
    /// point to a writable slot; it is left untouched when false is returned.
    /// </summary>
    internal unsafe static bool TryGetCurveHandle(IGH_Goo value, TbGeCurve3d** pCurve3d)
    {
        GH_Curve gh_Curve = null;
        GH_Circle gh_Circle = null;
        GH_Line gh_Line = null;

        gh_Curve = value as GH_Curve;

        if (gh_Curve != null)
        {
            *pCurve3d = (TbGeCurve3d*)ge_cast(gh_Curve.Value);
            return true;
        }
        else if ((gh_Circle = value as GH_Circle) != null)
        {
            var arc = new ArcCurve(gh_Circle.Value);
            *pCurve3d = (TbGeCurve3d*)ge_cast(arc);
            return true;
        }
        else if ((gh_Line = value as GH_Line) != null)
        {
            var lineCurve = new LineCurve(gh_Line.Value);
            *pCurve3d = (TbGeCurve3d*)ge_cast(lineCurve);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Accepts Brep goo or surface goo and stores ge_cast of the wrapped Brep through pBrep. Both
    /// branches produce the same TbGeBrepEnt* type, so callers see no difference between the two
    /// sources; any other input returns false without writing.
    /// </summary>
    internal unsafe static bool TryGetBrepHandle(IGH_Goo value, TbGeBrepEnt** pBrep)
    {
        GH_Brep gh_Brep = null;
        GH_Surface gh_Surf = null;

        gh_Brep = value as GH_Brep;

        if (gh_Brep != null)
        {
            *pBrep = (TbGeBrepEnt*)ge_cast(gh_Brep.Value);
            return true;
        }
        else if ((gh_Surf = value as GH_Surface) != null)
        {
            *pBrep = (TbGeBrepEnt*)ge_cast(gh_Surf.Value);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Extrusion goo is cast directly, while box goo is first converted with Box.ToExtrusion, so
    /// both sources reach ge_cast as an Extrusion.
    /// </summary>
    internal unsafe static bool TryGetExtrusionHandle(IGH_Goo value, TbGeExtrusion** pExtrusion)
    {
        GH_Extrusion gh_Extrusion = null;
        GH_Box gh_Box = null;

        gh_Extrusion = value as GH_Extrusion;

        if (gh_Extrusion != null)
        {
            *pExtrusion = (TbGeExtrusion*)ge_cast(gh_Extrusion.Value);
            return true;
        }
        else if ((gh_Box = value as GH_Box) != null)
        {
            Box box = gh_Box.Value;
            var extr = box.ToExtrusion();
            *pExtrusion = (TbGeExtrusion*)ge_cast(extr);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Accepts only GH_Mesh; the pointer is written solely on that match. TryGetSubDMeshHandle
    /// below does the same for GH_SubD.
    /// </summary>
    internal unsafe static bool TryGetMeshHandle(IGH_Goo value, TbGeMesh** pMesh)
    {
        GH_Mesh gh_Mesh = null;

        gh_Mesh = value as GH_Mesh;

        if (gh_Mesh != null)
        {
            *pMesh = (TbGeMesh*)ge_cast(gh_Mesh.Value);
            return true;
        }
        return false;
    }

    internal unsafe static bool TryGetSubDMeshHandle(IGH_Goo value, TbGeSubDMesh** pSubDMesh)
    {
        GH_SubD gh_SubD = null;

        gh_SubD = value as GH_SubD;

        if (gh_SubD != null)
        {
            *pSubDMesh = (TbGeSubDMesh*)ge_cast(gh_SubD.Value);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Chooses a conversion by the exact name in pType: the eleven names from TbRfNumber to
    /// TbVtInt16 go through TryGetNumberValue, and the four from TbRxTextString to TbVtBool go
    /// through lqw. *error reports why BadArgument came back: 1 when the value is not numeric, 2
    /// when lqw returns false, and 0 for an unrecognised name. For example, "TbVtLength" with
    /// GH_Integer 12 yields pValue "12" and OK, while GH_String "abc" yields BadArgument with error
    /// 1. error must point to writable memory, since it is reset before any check.
    /// </summary>
    internal unsafe static ErrorStatus ConvertValueToText(string pType, IGH_Goo value, ref string pValue, int* error)
    {
        *error = 0;

        if (pType.CompareTo("TbRfNumber") == 0 ||
            pType.CompareTo("TbVtLength") == 0 ||
            pType.CompareTo("TbVtArea") == 0 ||
            pType.CompareTo("TbVtVolume") == 0 ||
            pType.CompareTo("TbVtAngle") == 0 ||
            pType.CompareTo("TbVtScale") == 0 ||
            pType.CompareTo("TbVtRatio") == 0 ||
            pType.CompareTo("TbVtPercentage") == 0 ||
            pType.CompareTo("TbVtFloat64") == 0 ||
            pType.CompareTo("TbVtInt32") == 0 ||
            pType.CompareTo("TbVtInt16") == 0)
        {
            var value1 = 0.0;

            if (TryGetNumberValue(value, ref value1) == true)
            {
                // The "{0}" format uses the current culture, so 2.5 may appear as "2,5" where the
                // decimal separator is a comma. No rounding is applied for TbVtInt32 or TbVtInt16,
                // so 2.7 stays "2.7".
                pValue = string.Format("{0}", value1);
                return ErrorStatus.OK;
            }
            else
            {
                *error = 1;
            }
        }
        else if (pType.CompareTo("TbRxTextString") == 0 ||
                 pType.CompareTo("TbVtObjectId") == 0 ||
                 pType.CompareTo("TbVtColor") == 0 ||
                 pType.CompareTo("TbVtBool") == 0)
        {
            if (lqw(value, ref pValue) == true)
            {
                return ErrorStatus.OK;
            }
            else
            {
                *error = 2;
            }
        }
        // Reached both for an unrecognised pType and for a failed conversion; callers can tell the
        // two apart only through *error.
        return ErrorStatus.BadArgument;
    }

    /// <summary>
    /// Passes pClass and poi() to poj and reinterprets the returned pointer as TbRxClassDetailsPE*;
    /// whatever poj returns, including null, passes straight through. GetReflectionPE follows the
    /// same pattern with poh, and GetPropertyDerivationPE with pjh and pog on a property object.
    /// </summary>
    internal unsafe static TbRxClassDetailsPE* GetClassDetailsPE(TbRxClass* pClass)
    {
        return (TbRxClassDetailsPE*)poj(pClass, poi());
    }

    internal unsafe static TbRfReflectionPE* GetReflectionPE(TbRxClass* pClass)
    {
        return (TbRfReflectionPE*)poj(pClass, poh());
    }

    internal unsafe static TbRfPropertyDerivationPE* GetPropertyDerivationPE(TbRfProperty* pObject)
    {
        return (TbRfPropertyDerivationPE*)pjh((TbRxObject*)pObject, pog());
    }

    /// <summary>
    /// Each Set*Data helper wraps a .NET or RhinoCommon value in the matching Grasshopper goo type
    /// and writes it to output index pos of DA.
    /// </summary>
    internal static void SetStringData(IGH_DataAccess DA, int pos, string value)
    {
        DA.SetData(pos, new GH_String(value));
    }

    internal static void SetBooleanData(IGH_DataAccess DA, int pos, bool value)
    {
        DA.SetData(pos, new GH_Boolean(value));
    }

    internal static void SetIntegerData(IGH_DataAccess DA, int pos, int value)
    {
        DA.SetData(pos, new GH_Integer(value));
    }

    internal static void SetNumberData(IGH_DataAccess DA, int pos, double value)
    {
        DA.SetData(pos, new GH_Number(value));
    }

    internal static void SetColourData(IGH_DataAccess DA, int pos, System.Drawing.Color value)
    {
        DA.SetData(pos, new GH_Colour(value));
    }

    internal static void SetLineData(IGH_DataAccess DA, int pos, Rhino.Geometry.Line value)
    {
        DA.SetData(pos, new GH_Line(value));
    }

    internal static void SetCurveData(IGH_DataAccess DA, int pos, Rhino.Geometry.Curve value)
    {
        DA.SetData(pos, new GH_Curve(value));
    }

    internal static void SetBrepData(IGH_DataAccess DA, int pos, Rhino.Geometry.Brep value)
    {
        DA.SetData(pos, new GH_Brep(value));
    }

    internal static void SetMeshData(IGH_DataAccess DA, int pos, Rhino.Geometry.Mesh value)
    {
        DA.SetData(pos, new GH_Mesh(value));
    }

    /// <summary>
    /// GH_Surface is constructed from a Brep, so this overload takes a Brep and emits surface-typed
    /// goo rather than the GH_Brep that SetBrepData emits.
    /// </summary>
    internal static void SetSurfaceData(IGH_DataAccess DA, int pos, Rhino.Geometry.Brep value)
    {
        DA.SetData(pos, new GH_Surface(value));
    }

    internal static void SetPointData(IGH_DataAccess DA, int pos, Rhino.Geometry.Point3d value)
    {
        DA.SetData(pos, new GH_Point(value));
    }

    internal static void SetVectorData(IGH_DataAccess DA, int pos, Rhino.Geometry.Vector3d value)
    {
        DA.SetData(pos, new GH_Vector(value));
    }

    internal static void SetPlaneData(IGH_DataAccess DA, int pos, Rhino.Geometry.Plane value)
    {
        DA.SetData(pos, new GH_Plane(value));
    }

    /// <summary>
    /// Reinterprets b as TbRfPointer* and pObject as TbRxObject*, hands both to pjv with
    /// bAutoDelete unchanged, and returns pjv's status as is. AssignNcObject, AssignNdObject and
    /// AssignNeObject differ only in the pointer types they accept.
    /// </summary>
    internal unsafe static ErrorStatus AssignNbObject(nb* b, na* pObject, bool bAutoDelete)
    {
        var ret = pjv((TbRfPointer*)b, (TbRxObject*)pObject, bAutoDelete);
        return ret;
    }

    /// <summary>
    /// Reinterprets inPtr as nb* when it is non-null and kik returns true for it with lwg();
    /// otherwise returns null, so null covers both a null input and a rejected one. The null test
    /// comes first, so kik is never called with a null pointer. AsNcPointer, AsNdPointer,
    /// AsNePointer and AsEcPointer follow the same pattern with lwf, lwe, lwd and lbi.
    /// </summary>
    internal unsafe static nb* AsNbPointer(TbRxObject* inPtr)
    {
        nb* pOut;
        if (inPtr != null && kik(inPtr, lwg()))
            pOut = (nb*)inPtr;
        else
            pOut = (nb*)null;
        return pOut;
    }

    internal unsafe static ErrorStatus AssignNcObject(nc* b, er* pObject, bool bAutoDelete)
    {
        var ret = pjv((TbRfPointer*)b, (TbRxObject*)pObject, bAutoDelete);
        return ret;
    }

    internal unsafe static nc* AsNcPointer(TbRxObject* inPtr)
    {
        nc* pOut;
        if (inPtr != null && kik(inPtr, lwf()))
            pOut = (nc*)inPtr;
        else
            pOut = (nc*)null;
        return pOut;
    }

    internal unsafe static ErrorStatus AssignNdObject(nd* b, et* pObject, bool bAutoDelete)
    {
        var ret = pjv((TbRfPointer*)b, (TbRxObject*)pObject, bAutoDelete);
        return ret;
    }

    internal unsafe static nd* AsNdPointer(TbRxObject* inPtr)
    {
        nd* pOut;
        if (inPtr != null && kik(inPtr, lwe()))
            pOut = (nd*)inPtr;
        else
            pOut = (nd*)null;
        return pOut;
    }

    internal unsafe static ErrorStatus AssignNeObject(ne* b, eu* pObject, bool bAutoDelete)
    {
        var ret = pjv((TbRfPointer*)b, (TbRxObject*)pObject, bAutoDelete);
        return ret;
    }

    internal unsafe static ne* AsNePointer(TbRxObject* inPtr)
    {
        ne* pOut;
        if (inPtr != null && kik(inPtr, lwd()))
            pOut = (ne*)inPtr;
        else
            pOut = (ne*)null;
        return pOut;
    }

    internal unsafe static ec* AsEcPointer(TbRxObject* inPtr)
    {
        ec* pOut;
        if (inPtr != null && kik(inPtr, lbi()))
            pOut = (ec*)inPtr;
        else
            pOut = (ec*)null;
        return pOut;
    }

    /// <summary>
    /// Casts et* to ob*, and ReleaseObObject then casts to es* for ltr. ReleaseErObject and
    /// ReleaseNaObject have the same two-step shape, ending in lul and lvg.
    /// </summary>
    internal unsafe static void ReleaseEtObject(et* b)
    {
        ReleaseObObject((ob*)b);
    }

    /// <summary>
    /// Ignores b and returns lay(), so every et instance reports the same class. GetErClass and
    /// GetNaClass do the same with laz and lux.
    /// </summary>
    internal unsafe static TbRxClass* GetEtClass(et* b)
    {
        var ret = lay();
        return ret;
    }

    /// <summary>
    /// The Nz, Od and Og query methods ignore their arguments and return fixed values: BadArgument,
    /// false, NotOrderable, and a size of 16.
    /// </summary>
    internal unsafe static ErrorStatus GetNzErrorStatus(nz* b, TbRxObject* A_0)
    {
        var ret = ErrorStatus.BadArgument;
        return ret;
    }

    internal unsafe static bool IsNzObjectValid(nz* b, TbRxObject* A_0)
    {
        var ret = false;
        return ret;
    }

    /// <summary>
    /// ReleaseNzValue, ReleaseOdValue and ReleaseOgValue each hand their pointer to DestroyRfValue
    /// as a TbRfValue*.
    /// </summary>
    internal unsafe static void ReleaseNzValue(nz* b)
    {
        DestroyRfValue((TbRfValue*)b);
    }

    internal unsafe static void ReleaseObObject(ob* b)
    {
        ltr((es*)b);
    }

    internal unsafe static TbRx.Ordering GetNzOrdering(nz* b, TbRxObject* A_0)
    {
        var ret = TbRx.Ordering.NotOrderable;
        return ret;
    }

    internal unsafe static uint GetNzSize(nz* b)
    {
        var ret = 16u;
        return ret;
    }

    internal unsafe static void ReleaseErObject(er* b)
    {
        ReleaseOfObject((of*)b);
    }

    internal unsafe static TbRxClass* GetErClass(er* b)
    {
        var ret = laz();
        return ret;
    }

    internal unsafe static ErrorStatus GetOdErrorStatus(od* b, TbRxObject* A_0)
    {
        var ret = ErrorStatus.BadArgument;
        return ret;
    }

    internal unsafe static bool IsOdReadOnly(od* b, TbRxObject* A_0)
    {
        var ret = false;
        return ret;
    }

    internal unsafe static void ReleaseOdValue(od* b)
    {
        DestroyRfValue((TbRfValue*)b);
    }

    internal unsafe static void ReleaseOfObject(of* b)
    {
        lul((eq*)b);
    }

    internal unsafe static TbRx.Ordering GetOdOrdering(od* b, TbRxObject* A_0)
    {
        var ret = TbRx.Ordering.NotOrderable;
        return ret;
    }

    internal unsafe static uint GetOdSize(od* b)
    {
        var ret = 16u;
        return ret;
    }

    internal unsafe static void ReleaseNaObject(na* b)
    {
        ReleaseOiObject((oi*)b);
    }

    internal unsafe static TbRxClass* GetNaClass(na* b)
    {
        var ret = lux();
        return ret;
    }

    internal unsafe static ErrorStatus GetOgErrorStatus(og* b, TbRxObject* A_0)
    {
        var ret = ErrorStatus.BadArgument;
        return ret;
    }

    internal unsafe static bool IsOgReadOnly(og* b, TbRxObject* A_0)
    {
        var ret = false;
        return ret;
    }

    internal unsafe static void ReleaseOgValue(og* b)
    {
        DestroyRfValue((TbRfValue*)b);
    }

    internal unsafe static void ReleaseOiObject(oi* b)
    {
        lvg((oh*)b);
    }

    internal unsafe static TbRx.Ordering GetOgOrdering(og* b, TbRxObject* A_0)
    {
        var ret = TbRx.Ordering.NotOrderable;
        return ret;
    }

    internal unsafe static uint GetOgSize(og* b)
    {
        var ret = 16u;
        return ret;
    }

    /// <summary>
    /// Truncates id to 16 bits, zero-extends it, and writes the full 8 bytes at b, so the upper 48
    /// bits are cleared. For example, id 70000 stores 4464 and id -1 stores 65535.
    /// </summary>
    internal unsafe static TbDb.UnitsValue* SetUnitsValueFromId(TbDb.UnitsValue* b, int id)
    {
        *(ulong*)b = (uint)(ushort)id;
        return b;
    }

    /// <summary>
    /// Zeros all 8 bytes of the id in a single write.
    /// </summary>
    internal unsafe static void ClearObjectId2(TbDbObjectId* b)
    {
        *(long*)b = 0L;
    }

    /// <summary>
    /// Hands the address of the string pointer to tbutDelBuffer as void**.
    /// </summary>
    internal unsafe static void tbutDelString(char** pString)
    {
        tbutDelBuffer((void**)pString);
    }

    /// <summary>
    /// Reinterprets the Brep pointer as TbGeEntity3d* for tbvtBoxEntity3d and returns the result as
    /// eu*, the type AssignNeObject accepts.
    /// </summary>
    internal unsafe static eu* BoxBrepEntity(TbGeBrepEnt* value)
    {
        var ret = (eu*)tbvtBoxEntity3d((TbGeEntity3d*)value);
        return ret;
    }

    /// <summary>
    /// Returns 64 regardless of b, matching the single 64-bit word that SetStdBitsValue writes.
    /// </summary>
    internal unsafe static ulong GetMaxBitSetSize(std.NativeBlock35* b)
    {
        var ret = 64ul;
        return ret;
    }

    /// <summary>
    /// Stores the address _This itself, not the data it points to, in the first 8 bytes of b.
    /// </summary>
    internal unsafe static std.i.__l2.NativeBlock59* StoreStdPointer(std.i.__l2.NativeBlock59* b, std.NativeBlock35* _This)
    {
        *(long*)b = (long)_This;
        return b;
    }

    /// <summary>
    /// CountSetBits and CountSetBitsDirect both return PopCount64, while CountSetBitsAlternate
    /// returns the result of ppd.
    /// </summary>
    internal static int CountSetBits(ulong _Val)
    {
        var ret = PopCount64(_Val);
        return ret;
    }

    internal static int CountSetBitsAlternate(ulong _Val)
    {
        var ret = ppd(_Val);
        return ret;
    }

    internal static int CountSetBitsDirect(ulong _Val)
    {
        var ret = PopCount64(_Val);
        return ret;
    }

    /// <summary>
    /// Writes all 64 bits of _Val into the first 8 bytes of b, replacing their previous contents.
    /// </summary>
    internal unsafe static std.NativeBlock35* SetStdBitsValue(std.NativeBlock35* b, ulong _Val)
    {
        var _Tmp0 = _Val;
        *(long*)b = (long)_Tmp0;
        return b;
    }

    /// <summary>
    /// Forwards to lxl with _Pos unchanged; no range check against the 64-bit size is made here.
    /// </summary>
    internal unsafe static bool TestStdBit(std.NativeBlock35* b, ulong _Pos)
    {
        var ret = lxl(b, _Pos);
        return ret;
    }

    /// <summary>
    /// Counts set bits by parallel summing. The first line turns each 2-bit pair into the count of
    /// its bits, the second adds pairs into 4-bit fields, and the third adds those into bytes. The
    /// multiply then adds all eight byte counts into the top byte, which the shift by 56 reads. For
    /// _Val = 7 the steps give 6, 3, 3 and a top byte of 3; an all-ones input gives 64, which still
    /// fits in a byte.
    /// </summary>
    internal static int PopCount64(ulong _Val)
    {
        _Val = _Val - (_Val >> 1 & 6148914691236517205ul);
        _Val = (_Val & 3689348814741910323ul) + (_Val >> 2 & 3689348814741910323ul);
        _Val = _Val + (_Val >> 4) & 1085102592571150095ul;
        _Val = _Val * 72340172838076673ul;
        var ret = (int)(_Val >> 56);
        return ret;
    }

    /// <summary>
    /// Returns false on every call; CopySharedPointer uses it to choose its branch.
    /// </summary>
    internal static bool AlwaysFalse()
    {
        var ret = false;
        return ret;
    }

    /// <summary>
    /// Returns the pointer whose target is smaller, and _Left on a tie because the test is strict.
    /// With *_Left = 3 and *_Right = 3 the result is _Left; with *_Right = 2 it is _Right. Both
    /// pointers are dereferenced, so both must be valid.
    /// </summary>
    internal unsafe static int* MinIntPointer(int* _Left, int* _Right)
    {
        var ret = (int*)(*_Right < *_Left ? _Right : _Left);
        return ret;
    }

    /// <summary>
    /// Treats the memory at b as a GCHandle and sets its Target to t. The handle must already be
    /// allocated, since setting GCHandle.Target otherwise throws InvalidOperationException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ObjectAttributesHandle* SetGcHandleTarget(ObjectAttributesHandle* b, ObjectAttributes t)
    {
        (*(GCHandle*)b).Target = t;
        return b;
    }

    internal unsafe static TbDbObjectId* PassThroughObjectId2(TbDbObjectId* _Arg)
    {
        var ret = _Arg;
        return ret;
    }

    /// <summary>
    /// Builds the object at b around e: ConstructWithObjectId leads to ConstructFromExactArgs,
    /// which stores e's address rather than a copy of the id. e must therefore stay valid while b
    /// is in use.
    /// </summary>
    internal unsafe static std.NativeBlock56* InitializeStdObjectId(std.NativeBlock56* b, TbDbObjectId* e)
    {
        ConstructWithObjectId(b, PassThroughObjectId2(e));
        return b;
    }

    /// <summary>
    /// Returns its argument unchanged; each PassThrough* helper in this class does the same and
    /// adds no behaviour.
    /// </summary>
    internal unsafe static std.qh* PassThroughQhPointer(std.qh* b)
    {
        var ret = b;
        return ret;
    }

    /// <summary>
    /// Reinterprets the qd pointer as NativeBlock25* with no offset. CastQdToQj, CastQdToQp and the
    /// Alt forms also change only the pointer type, so each yields the same address as b.
    /// </summary>
    internal unsafe static std.NativeBlock25* CastQdToQl(std.qd* b)
    {
        var ret = PassThroughQl((std.NativeBlock25*)b);
        return ret;
    }

    internal unsafe static std.qj* CastQdToQj(std.qd* b)
    {
        var ret = CastQoToQj((std.qo*)b);
        return ret;
    }

    /// <summary>
    /// Hands the buffer to lyu as std.qk*.
    /// </summary>
    internal unsafe static void ReleaseQmBuffer(std.NativeBlock13* b)
    {
        lyu((std.qk*)b);
    }

    /// <summary>
    /// Reinterprets the address of _Val itself as an object id, unlike GetObjectIdFromTuple, which
    /// reads a stored pointer out of memory.
    /// </summary>
    internal unsafe static TbDbObjectId* GetObjectIdFromValue(std.NativeBlock42* _Val)
    {
        var ret = (TbDbObjectId*)_Val;
        return ret;
    }

    internal unsafe static std.NativeBlock56* ConstructWithObjectId(std.NativeBlock56* b, TbDbObjectId* _This_arg)
    {
        ConstructFromExactArgs(b, default, _This_arg);
        return b;
    }

    internal unsafe static std.NativeBlock42* PassThroughQnPointer(std.NativeBlock42* _Val)
    {
        var ret = _Val;
        return ret;
    }

    internal unsafe static std.piecewise_construct_t* PassThroughPiecewiseTag(std.piecewise_construct_t* _Arg)
    {
        var ret = _Arg;
        return ret;
    }

    internal unsafe static std.NativeBlock56* PassThroughQgPointer(std.NativeBlock56* _Arg)
    {
        var ret = _Arg;
        return ret;
    }

    internal unsafe static std.qh* PassThroughQhArgument(std.qh* _Arg)
    {
        var ret = _Arg;
        return ret;
    }

    /// <summary>
    /// Ignores the first argument and forwards the remaining four to lzd through the identity
    /// pass-throughs.
    /// </summary>
    internal unsafe static void ConstructPairInPlace(std.qj* __unnamed000, std.NativeBlock42* _Ptr, std.piecewise_construct_t* b, std.NativeBlock56* e, std.qh* h)
    {
        lzd(_Ptr, PassThroughPiecewiseTag(b), PassThroughQgPointer(e), PassThroughQhArgument(h));
    }

    /// <summary>
    /// AlwaysFalse returns false, so the else branch runs: AllocateAt is given 8 bytes and _Obj's
    /// address, and the 8-byte value at b is copied into the slot it returns. This is the same copy
    /// AllocateSharedPointerCopy performs, minus its return value.
    /// </summary>
    internal unsafe static void CopySharedPointer(std.NativeBlock3** _Obj, std.NativeBlock3** b)
    {
        if (AlwaysFalse())
        {
            AllocateSharedPointerCopy(PassThroughQfValue(_Obj), PassThroughQfArgument(b));
        }
        else
        {
            *(long*)AllocateAt(8ul, (void*)PassThroughQfValue(_Obj)) = *(long*)PassThroughQfArgument(b);
        }
    }

    internal unsafe static std.NativeBlock3** PassThroughQfPointer(std.NativeBlock3** _Arg)
    {
        var ret = _Arg;
        return ret;
    }

    internal unsafe static std.NativeBlock3** PassThroughQfPointerAlt(std.NativeBlock3** _Arg)
    {
        var ret = _Arg;
        return ret;
    }

    /// <summary>
    /// Swaps in the new 8-byte value and returns the previous one: if *_Val holds A and *_New_val
    /// holds B, afterwards *_Val holds B and A is returned. The value at _New_val is not changed.
    /// </summary>
    internal unsafe static std.NativeBlock3* ExchangeSharedPointer(std.NativeBlock3** _Val, void** _New_val)
    {
        var ret = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.NativeBlock3*)ret;
    }

    /// <summary>
    /// Has an empty body, so calling it releases nothing and leaves _Obj as it was.
    /// </summary>
    internal unsafe static void NoOpSharedPointerRelease(std.NativeBlock3** _Obj)
    {
    }

    /// <summary>
    /// Ignores the first argument. DestroyQnLocation calls DestroyAndFreeNode with flags 0, so lzi
    /// runs on the node but its 16 bytes are not passed to delete.
    /// </summary>
    internal unsafe static void DestroyPairNode(std.qj* __unnamed000, std.NativeBlock42* _Ptr)
    {
        DestroyQnLocation(_Ptr);
    }

    internal unsafe static std.NativeBlock25* PassThroughQl(std.NativeBlock25* _Val)
    {
        var ret = _Val;
        return ret;
    }

    internal unsafe static std.qj* CastQoToQj(std.qo* b)
    {
        var ret = (std.qj*)b;
        return ret;
    }

    internal unsafe static std.NativeBlock25* CastQdToQlAlt(std.qd* b)
    {
        var ret = PassThroughQlValue((std.NativeBlock25*)b);
        return ret;
    }

    internal unsafe static std.qp* CastQdToQp(std.qd* b)
    {
        var ret = CastQqToQp((std.qq*)b);
        return ret;
    }

    /// <summary>
    /// Orders two object ids by comparing their GetStub values with a strict less-than, so ids with
    /// equal stubs are not less than each other in either order.
    /// </summary>
    internal unsafe static bool IsObjectIdLess(std.qp* b, TbDbObjectId* _Left, TbDbObjectId* _Right)
    {
        var ret = GetStub(_Left) < GetStub(_Right);
        return ret;
    }

    /// <summary>
    /// Runs ConstructExact on b, then stores the address of _This_arg in b's first 8 bytes through
    /// AssignObjectIdToQr, where GetObjectIdFromTuple later reads it back.
    /// </summary>
    internal unsafe static std.NativeBlock56* ConstructFromExactArgs(std.NativeBlock56* b, std._Exact_args_t __unnamed000, TbDbObjectId* _This_arg)
    {
        ConstructExact((std.NativeBlock60*)b, default);
        AssignObjectIdToQr((std.NativeBlock27*)b, PassThroughObjectId2(_This_arg));
        return b;
    }

    internal unsafe static std.NativeBlock3** PassThroughQfValue(std.NativeBlock3** _Val)
    {
        var ret = _Val;
        return ret;
    }

    internal unsafe static std.NativeBlock3** PassThroughQfArgument(std.NativeBlock3** _Arg)
    {
        var ret = _Arg;
        return ret;
    }

    /// <summary>
    /// Performs the same copy as the else branch of CopySharedPointer and also returns the slot
    /// pointer that AllocateAt produced.
    /// </summary>
    internal unsafe static std.NativeBlock3** AllocateSharedPointerCopy(std.NativeBlock3** _Location, std.NativeBlock3** b)
    {
        var ret = (std.NativeBlock3**)AllocateAt(8ul, (void*)_Location);
        *(long*)ret = *(long*)PassThroughQfArgument(b);
        return ret;
    }

    internal unsafe static void DestroyQnLocation(std.NativeBlock42* _Location)
    {
        DestroyAndFreeNode(_Location, 0u);
    }

    internal unsafe static std.NativeBlock25* PassThroughQlValue(std.NativeBlock25* _Val)
    {
        var ret = _Val;
        return ret;
    }

    internal unsafe static std.qp* CastQqToQp(std.qq* b)
    {
        var ret = (std.qp*)b;
        return ret;
    }

    /// <summary>
    /// The limit is the largest count whose product with the 48-byte element size fits in a ulong:
    /// 384307168202282325 × 48 = 18446744073709551600, and one more element would exceed
    /// 18446744073709551615.
    /// </summary>
    internal unsafe static ulong GetMaxElementCount(std.qj* A_0)
    {
        var ret = 384307168202282325ul;
        return ret;
    }

    /// <summary>
    /// Passes the pointer and _Count × 48 bytes to map, the same size AllocateElements requested
    /// for that count.
    /// </summary>
    internal unsafe static void DeallocateElements(std.qj* b, std.NativeBlock3* _Ptr, ulong _Count)
    {
        map((void*)_Ptr, _Count * 48ul);
    }

    internal unsafe static std.qj* CastQdToQjAlt(std.qd* b)
    {
        var ret = CastQoToQjAlt((std.qo*)b);
        return ret;
    }

    /// <summary>
    /// Runs lzi on b every time, then passes the 16 bytes to delete only when bit 0 of A_0 is set,
    /// so flags 1 or 3 free the memory and flags 0 or 2 do not. b is returned either way, even
    /// after being freed.
    /// </summary>
    internal unsafe static void* DestroyAndFreeNode(std.NativeBlock42* b, uint A_0)
    {
        lzi(b);
        if ((A_0 & 1u) != 0u)
            delete((void*)b, 16ul);
        return (void*)b;
    }

    /// <summary>
    /// Stores the pointer _Arg itself, not the id it points to, in the first 8 bytes of b.
    /// </summary>
    internal unsafe static std.NativeBlock27* AssignObjectIdToQr(std.NativeBlock27* b, TbDbObjectId* _Arg)
    {
        *(long*)b = (long)PassThroughObjectId2(_Arg);
        return b;
    }

    internal unsafe static std.qj* CastQoToQjAlt(std.qo* b)
    {
        var ret = (std.qj*)b;
        return ret;
    }

    /// <summary>
    /// Requests GetAllocationSizeFor(_Count) bytes from AllocateBytesChecked, so 3 elements ask for
    /// 144 bytes; DeallocateElements later releases the same amount.
    /// </summary>
    internal unsafe static std.NativeBlock3* AllocateElements(std.qj* b, ulong _Count)
    {
        var ret = (std.NativeBlock3*)AllocateBytesChecked(GetAllocationSizeFor(_Count));
        return ret;
    }

    /// <summary>
    /// Frees the GCHandle stored at b, then zeros the 8-byte slot so it reads as an unallocated
    /// handle. A second call would reach Free on that zeroed handle, which throws
    /// InvalidOperationException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeGcHandle(ObjectAttributesHandle* b)
    {
        (*(GCHandle*)b).Free();
        *(long*)b = 0L;
    }

    /// <summary>
    /// Reads the first 8 bytes of the tuple as a TbDbObjectId*, recovering the address that
    /// AssignObjectIdToQr stored during ConstructFromExactArgs.
    /// </summary>
    internal unsafe static TbDbObjectId* GetObjectIdFromTuple(std.NativeBlock56* _Tuple)
    {
        var ret = (TbDbObjectId*)(*(long*)_Tuple);
        return ret;
    }

    /// <summary>
    /// Counts above the limit that GetMaxElementCount returns call mak before the multiply, since
    /// the product would otherwise wrap in unchecked ulong arithmetic. For example, 2 elements give
    /// 96 bytes.
    /// </summary>
    internal static ulong GetAllocationSizeFor(ulong _Count)
    {
        if (_Count > 384307168202282325ul)
            mak();
        var _Ideal = _Count * 48ul;
        return _Ideal;
    }

    internal unsafe static std.NativeBlock56* PassThroughQgAlternate(std.NativeBlock56* _Arg)
    {
        var ret = _Arg;
        return ret;
    }
}
